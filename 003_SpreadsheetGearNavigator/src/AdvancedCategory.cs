/*
 * Supplies the Advanced sample category's documentation page; DocPath is implemented explicitly,
 * so callers read it only through an ISampleCategory reference.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for AdvancedCategory
    /// </summary>
    public class AdvancedCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\AdvancedPage.html";}
        }
        #endregion
    }
}
