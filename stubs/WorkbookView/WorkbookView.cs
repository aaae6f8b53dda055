// Stand-in for the outside control library that holds WorkbookView: the toolbox installer only
// takes the path of this assembly, so the control is an empty UserControl.
namespace SpreadsheetGear.Windows.Forms
{
    public class WorkbookView : System.Windows.Forms.UserControl
    {
    }
}
