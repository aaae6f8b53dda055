/*
 * Declares a handler signature for navigation changes carrying TreeView node event data.
 */
using System.Windows.Forms;

namespace SpreadsheetGearNavigator
{
    public delegate void NavigationChangedEventHandler(object sender, TreeViewEventArgs e);
}
