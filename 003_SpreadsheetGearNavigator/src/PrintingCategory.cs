/*
 * Gives the Printing sample category its relative documentation page through an explicitly
 * implemented ISampleCategory.DocPath property.
 */
namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for PrintingCategory
    /// </summary>
    public class PrintingCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\PrintingPage.html";}
        }
        #endregion
    }
}
