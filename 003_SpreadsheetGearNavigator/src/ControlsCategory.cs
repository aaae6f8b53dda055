/*
 * Supplies the Controls category's relative documentation page path, reachable only via an
 * ISampleCategory reference because DocPath is explicit.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for ControlsCategory
    /// </summary>
    public class ControlsCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\ControlsPage.html";}
        }
        #endregion
    }
}
