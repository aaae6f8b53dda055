/*
 * Maps the DataGrid sample category to its relative documentation page through the explicitly
 * implemented ISampleCategory.DocPath property.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for DataGridCategory
    /// </summary>
    public class DataGridCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\DataGridPage.html";}
        }
        #endregion
    }
}
