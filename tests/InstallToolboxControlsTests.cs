using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Mono has no COM activation, so each IDE step ends in the program's own per-IDE catch; a
    /// line for both IDEs and exit code 0 show that it got through the filter, both IDEs and
    /// Revoke.
    /// </summary>
    public class InstallToolboxControlsTests
    {
        static readonly string Output = MonoRun.OutputFolder("002_InstallToolboxControls");
        static readonly string Program = Path.Combine(Output, "InstallToolboxControls.exe");

        [Theory]
        [InlineData("", "Register SpreadsheetGear controls into ")]
        [InlineData("-u", "Unregister SpreadsheetGear controls from ")]
        public void EachIdeIsTriedInTurn(string option, string failure)
        {
            string output;
            Assert.Equal(0, MonoRun.Run(Program, option, Output, out output));
            Assert.Contains(failure + "Visual Studio 2005 toolbox threw exception", output);
            Assert.Contains(failure + "Visual Studio 2008 toolbox threw exception", output);
        }

        [Fact]
        public void WrongArgumentPrintsUsageOnly()
        {
            string output;
            Assert.Equal(0, MonoRun.Run(Program, "-x", Output, out output));
            Assert.StartsWith("RegisterSGToolbox [option]", output);
            Assert.DoesNotContain("Visual Studio 2005 toolbox", output);
        }
    }
}
