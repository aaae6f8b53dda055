/*
 * Supplies the WorkbookView sample category's relative documentation page through the explicitly
 * implemented ISampleCategory.DocPath property.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for WorkbookViewCategory
    /// </summary>
    public class WorkbookViewCategory : ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\WorkbookViewPage.html";}
        }
        #endregion
    }
}
