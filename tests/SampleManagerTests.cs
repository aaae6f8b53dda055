/*
 * Checks that SampleManager makes categories by class name and controls from the assembly handed
 * to it, keeps one instance for each name, and gives null for unknown names.
 */
using System.Windows.Forms;
using SpreadsheetGearNavigator;
using Xunit;

namespace SpreadsheetGearExplorer
{
    /// <summary>
    /// The test assembly's own sample control, under the namespace that GetSampleControl adds.
    /// </summary>
    public class ActiveWorkbookSample : UserControl
    {
    }
}

namespace Tests
{
    public class SampleManagerTests
    {
        [Fact]
        public void CategoriesAreCreatedByNameOnce()
        {
            SampleManager manager = new SampleManager();
            ISampleCategory range = manager.GetSampleCategory("RangeCategory");

            Assert.Equal(@"Documentation\RangePage.html", range.DocPath);
            Assert.Equal(@"Documentation\ChartingPage.html", manager.GetSampleCategory("ChartingCategory").DocPath);
            Assert.Same(range, manager.GetSampleCategory("RangeCategory"));
            Assert.Same(range, manager.FindCategory(typeof(RangeCategory)));
            // An unknown name gives null instead of throwing.
            Assert.Null(manager.GetSampleCategory("NoSuchCategory"));
        }

        [Fact]
        public void ControlsComeFromTheHandedInAssemblyOnce()
        {
            SampleManager manager = new SampleManager();
            // This hands in the test assembly, so the ActiveWorkbookSample declared above is the
            // one that is found.
            manager.SetSampleControlAssembly(typeof(SampleManagerTests).Assembly);
            UserControl control = manager.GetSampleControl("ActiveWorkbookSample");

            Assert.IsType<SpreadsheetGearExplorer.ActiveWorkbookSample>(control);
            Assert.Same(control, manager.GetSampleControl("ActiveWorkbookSample"));
            Assert.Null(manager.GetSampleControl("NoSuchSample"));
        }
    }
}
