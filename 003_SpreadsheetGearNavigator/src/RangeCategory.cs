/*
 * Supplies the Range sample category's documentation page path, readable only through
 * ISampleCategory because DocPath is implemented explicitly.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for RangeCategory
    /// </summary>
    public class RangeCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\RangePage.html";}
        }
        #endregion
    }
}
