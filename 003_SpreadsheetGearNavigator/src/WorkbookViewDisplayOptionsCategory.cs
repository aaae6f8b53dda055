/*
 * Maps the WorkbookView display options category to its relative documentation page, exposed only
 * through the explicit ISampleCategory.DocPath.
 */
namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for WorkbookViewDisplayOptionsCategory
    /// </summary>
    public class WorkbookViewDisplayOptionsCategory : ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\WorkbookViewDisplayOptionsPage.html";}
        }
        #endregion
    }
}
