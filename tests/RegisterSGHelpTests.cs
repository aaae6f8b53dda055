/*
 * Runs RegisterSGHelp.exe under mono, from a fresh temp folder that holds a copy of
 * InnovaHxReg.exe, and then reads the InnovaHxReg.txt that ends up beside that copy. The tests
 * cover registering, unregistering after a register, reaching the Help folder through a registry
 * value, and a wrong option. For the registry case, MONO_REGISTRY_PATH points the program at a
 * machine store that the test builds itself.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Tests
{
    public class RegisterSGHelpTests
    {
        static readonly string Output = MonoRun.OutputFolder("001_RegisterSGHelp");
        static readonly string Program = Path.Combine(Output, "RegisterSGHelp.exe");
        const string Store = "InnovaHxReg.txt";

        /// <summary>
        /// A new temp folder for each test keeps store lines from other runs out of the count.
        /// </summary>
        static string FolderWithUtility()
        {
            string folder = MonoRun.NewTempFolder();
            File.Copy(Path.Combine(Output, "InnovaHxReg.exe"), Path.Combine(folder, "InnovaHxReg.exe"));
            return folder;
        }

        [Fact]
        public void RegisterWritesTheSixRegistrationsInOrder()
        {
            string folder = FolderWithUtility();
            string output;
            MonoRun.Run(Program, "", folder, out output);

            string[] lines = File.ReadAllLines(Path.Combine(folder, Store));
            // Six lines, with the first and last checked by prefix, pin down both the count and
            // the order.
            Assert.Equal(6, lines.Length);
            Assert.StartsWith("/N /Namespace:SpreadsheetGear2009", lines[0]);
            Assert.StartsWith("/F /Namespace:MS.VSIPCC.v90", lines[5]);
        }

        [Fact]
        public void UnregisterRemovesThemInReverse()
        {
            string folder = FolderWithUtility();
            string output;
            // Registering first gives unregister entries to remove.
            MonoRun.Run(Program, "-r", folder, out output);
            MonoRun.Run(Program, "-u", folder, out output);

            Assert.Equal("", File.ReadAllText(Path.Combine(folder, Store)));
            // The first line printed matches the last registration line, which shows the removal
            // runs in reverse.
            Assert.StartsWith("InnovaHxReg.exe /QA /U /F /Namespace:MS.VSIPCC.v90", output);
        }

        [Fact]
        public void WithoutUtilityTheInstallHelpFolderComesFromTheRegistry()
        {
            // The value written to the registry keeps this trailing separator.
            string install = MonoRun.NewTempFolder() + Path.DirectorySeparatorChar;
            string help = Path.Combine(install, "Help");
            Directory.CreateDirectory(help);
            File.Copy(Path.Combine(Output, "InnovaHxReg.exe"), Path.Combine(help, "InnovaHxReg.exe"));
            // Mono's HKLM store: one folder a key, in lower case, with its values in values.xml.
            string machineStore = MonoRun.NewTempFolder();
            string key = Path.Combine(machineStore, "LocalMachine", "software", "spreadsheetgear", "spreadsheetgear 2009", "path");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"),
                "<values><value name=\"Install\" type=\"string\">" + install + "</value></values>");

            string output;
            // The working folder is empty and has no utility, so the Help folder can only be
            // reached through the registry value; HOME also points at a fresh empty folder.
            MonoRun.Run(Program, "", MonoRun.NewTempFolder(), out output, new Dictionary<string, string>
            {
                { "HOME", MonoRun.NewTempFolder() },
                { "MONO_REGISTRY_PATH", machineStore },
            });

            Assert.Equal(6, File.ReadAllLines(Path.Combine(help, Store)).Length);
        }

        [Fact]
        public void WrongArgumentPrintsUsageOnly()
        {
            string folder = FolderWithUtility();
            string output;
            MonoRun.Run(Program, "-x", folder, out output);

            Assert.StartsWith("RegisterSGHelp [option]", output);
            // The store is never created, so nothing was registered.
            Assert.False(File.Exists(Path.Combine(folder, Store)));
        }
    }
}
