/*
 * Supplies the Shapes category's documentation page via an explicitly implemented
 * ISampleCategory.DocPath.
 */
namespace SpreadsheetGearNavigator
{
    public class ShapesCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\ShapesPage.html";}
        }
        #endregion
    }
}
