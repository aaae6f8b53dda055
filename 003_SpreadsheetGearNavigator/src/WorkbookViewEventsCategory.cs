/*
 * Gives the WorkbookView events sample category its relative documentation page path through the
 * explicitly implemented ISampleCategory.DocPath property.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for WorkbookViewEventsCategory
    /// </summary>
    public class WorkbookViewEventsCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\WorkbookViewEventsPage.html";}
        }
        #endregion
    }
}
