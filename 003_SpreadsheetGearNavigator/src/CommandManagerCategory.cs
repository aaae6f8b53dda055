/*
 * Gives the CommandManager sample category its documentation page; the relative path is returned
 * unchanged through the explicitly implemented ISampleCategory.DocPath.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    /// <summary>
    /// Summary description for CommandManagerCategory
    /// </summary>
    public class CommandManagerCategory : SpreadsheetGearNavigator.ISampleCategory
    {
        #region ISampleCategory Members
        string ISampleCategory.DocPath
        {
            get { return @"Documentation\CommandManagerPage.html";}
        }
        #endregion
    }
}
