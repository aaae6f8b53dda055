/*
 * Supplies the Calculations category's documentation page as a relative path, exposed only through
 * the explicitly implemented ISampleCategory.DocPath property.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for CalculationsCategory
    /// </summary>
    public class CalculationsCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\CalculationsPage.html";}
        }
        #endregion
    }
}
