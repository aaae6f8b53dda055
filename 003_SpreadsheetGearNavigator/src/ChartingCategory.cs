/*
 * Maps the Charting sample category to its documentation page through an explicitly implemented
 * ISampleCategory.DocPath returning a relative path.
 */
namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for ChartingCategory
    /// </summary>
    public class ChartingCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\ChartingPage.html";}
        }
        #endregion
    }
}
