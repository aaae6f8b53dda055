using System;
using System.Windows.Forms;
using SpreadsheetGearNavigator;

namespace SpreadsheetGearExplorer
{
    /// <summary>
    /// The example's one sample control, found by SampleManager under this namespace.
    /// </summary>
    public class ActiveWorkbookSample : UserControl
    {
    }

    /// <summary>
    /// Prints, for each name given, that category's page path, that sample control's type, or
    /// that no such control exists.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            SampleManager manager = new SampleManager();
            manager.SetSampleControlAssembly(typeof(Program).Assembly);
            foreach (string name in args)
            {
                UserControl control = manager.GetSampleControl(name);
                if (control != null)
                    Console.WriteLine("{0}: control {1}", name, control.GetType().FullName);
                else if (typeof(ISampleCategory).Assembly.GetType("SpreadsheetGearNavigator." + name) != null)
                    Console.WriteLine("{0}: category {1}", name, manager.GetSampleCategory(name).DocPath);
                else
                    Console.WriteLine("{0}: no such control", name);
            }
        }
    }
}
