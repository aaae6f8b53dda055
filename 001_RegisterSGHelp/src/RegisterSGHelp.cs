/*
 * Parses an optional -r or -u argument, then registers or unregisters a help collection by running
 * a fixed list of InnovaHxReg.exe commands one after another. If the tool isn't in the working
 * directory, the working directory is first moved to a Help folder built from a registry path
 * value. Registration runs the commands in list order and unregistration runs them in reverse. Any
 * exception is caught in Main and printed instead of propagating.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace RegisterSGHelp
{
	class RegisterSGHelp
	{
		[STAThread]
		static void Main(string[] args)
		{
			try
			{
				bool register = true;
				// The loop body runs at most once. With no arguments it is skipped and
				// registration is the default. A single -u or -r breaks out. Anything else,
				// including two or more arguments, prints usage and returns without running any
				// command.
				while ( args.Length > 0 )
				{
					if ( args.Length == 1 )
					{
						if ( args[0].Equals("-u") )
						{
							register = false;
							break;
						}
						if ( args[0].Equals("-r") )
							break; // else fall through to usage
					}

					Console.WriteLine("RegisterSGHelp [option]");
					Console.WriteLine("\t-r\t\tRegisters SpreadsheetGear 2009 Help");
					Console.WriteLine("\t-u\t\tUnregisters SpreadsheetGear 2009 Help");
					Console.WriteLine("");
					Console.WriteLine("If option is not specified, help is registered");
					return;
				}
				Worker.RegisterHelp(register);
			}
			catch (Exception exception)
			{
				Console.WriteLine("\r\nRegisterSGHelp got exception");
				Console.WriteLine("\t{0}", exception.ToString());
			}
		}

		internal class Worker
		{
			internal static void RegisterHelp(bool register)
			{
				string[] commands = new string[]
				{
					@"/N /Namespace:SpreadsheetGear2009 /Description:""SpreadsheetGear 2009"" /Collection:""COL_SpreadsheetGearHelp.HxC""",
					@"/T /Namespace:SpreadsheetGear2009 /ID:SpreadsheetGear.NET2009 /LangID:1033 /Helpfile:""SpreadsheetGearHelp.hxs""",
					@"/P /ProductNamespace:MS.VSIPCC.v80 /ProductHxt:_DEFAULT /Namespace:SpreadsheetGear2009 /Hxt:_DEFAULT",
					@"/F /Namespace:MS.VSIPCC.v80 /FilterName:""SpreadsheetGear 2009"" /FilterQuery:""'DocSet'='SpreadsheetGear2009'""",
					@"/P /ProductNamespace:MS.VSIPCC.v90 /ProductHxt:_DEFAULT /Namespace:SpreadsheetGear2009 /Hxt:_DEFAULT",
					@"/F /Namespace:MS.VSIPCC.v90 /FilterName:""SpreadsheetGear 2009"" /FilterQuery:""'DocSet'='SpreadsheetGear2009'"""
					};

				// The trailing space separates the switch from the command text appended after it.
				string switches = register ? "/R " : "/U ";
				// The relative name resolves against the current directory, so both this check and
				// the later Process.Start depend on it.
				if ( !File.Exists("InnovaHxReg.exe") )
				{
					// we aren't running from the SpreadsheetGear Help folder
					// try to find that folder
					RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\SpreadsheetGear\SpreadsheetGear 2009\Path");
					if ( key == null )
						key = Registry.LocalMachine.OpenSubKey(@"Software\SpreadsheetGear\SpreadsheetGear 2009\Path");
					if ( key != null )
					{
						using ( key )
						{
							string[] valueNames = key.GetValueNames();
							if ( valueNames != null && valueNames.Length > 0 )
							{
								// Only the first value name is read, and "Help" is appended
								// directly: C:\App\ becomes C:\App\Help. If the key or value is
								// missing, the directory stays unchanged.
								object loc = key.GetValue(valueNames[0]);
								if ( loc != null )
								{
									string legacyHelp = loc.ToString() + "Help";
									Directory.SetCurrentDirectory(legacyHelp);
								}
							}
						}
					}
				}

				for ( int i = 0; i < commands.Length; ++i )
				{
					// With six commands, unregistering maps i=0 to ii=5, the last filter command,
					// and i=5 to ii=0, the namespace command. This undoes registration in the
					// opposite order.
					int ii = register ? i : commands.Length - i - 1;

					Console.Write("InnovaHxReg.exe /QA " + switches + commands[ii]);
					ProcessStartInfo startInfo = new ProcessStartInfo("InnovaHxReg.exe", switches + commands[ii]);
					startInfo.WindowStyle = ProcessWindowStyle.Hidden;
					Process.Start(startInfo).WaitForExit();

					// The started process is waited on, then every other running InnovaHxReg
					// instance, so each command finishes before the next starts.
					foreach ( Process theprocess in Process.GetProcessesByName("InnovaHxReg") )
					{
						theprocess.WaitForExit();
					}
					Console.WriteLine("");
				}
			}
		}
	}
}
