/*
 * Gives the category that SampleManager preloads its documentation page through explicit
 * ISampleCategory.DocPath.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    public class SpreadsheetGearExplorerCategory : ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\SGExplorerPage.html";}
        }
        #endregion
    }
}
