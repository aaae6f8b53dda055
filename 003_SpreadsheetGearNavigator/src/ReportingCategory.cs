/*
 * Maps the Reporting sample category to its relative documentation page through the explicitly
 * implemented ISampleCategory.DocPath property.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for ReportingCategory
    /// </summary>
    public class ReportingCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\ReportingPage.html";}
        }
        #endregion
    }
}
