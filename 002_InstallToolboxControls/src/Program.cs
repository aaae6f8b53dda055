/*
 * Adds or removes a toolbox tab in each listed Visual Studio instance by driving the IDE through
 * EnvDTE from a console program. Main registers Worker as the COM message filter for its thread,
 * then chooses register or unregister from one optional argument. It runs the matching Worker
 * method and revokes the filter in finally. For each ProgID, Worker starts an IDE instance and
 * deletes the tab named by TabName. When registering, it then recreates the tab, fills it from the
 * assembly that holds WorkbookView, and quits the instance.
 */
using System;

using System.Runtime.InteropServices;
using EnvDTE;
using EnvDTE80;
using System.IO;

namespace InstallToolboxControls
{
    class Program
    {
        /// <summary>
        /// CoRegisterMessageFilter only works on a single-threaded apartment thread, so Main has to
        /// run in an STA.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Worker worker = new Worker();
            // The filter is registered before the try so every IDE call below goes through it, and
            // the finally revokes it even on the usage return.
            worker.Register();
            try
            {
                bool register = true;
                // Only exactly one argument is examined; with zero or several arguments, register
                // stays true. Matching ignores case, so "-R" also registers.
                if (args.Length == 1)
                {
                    if (args[0].Equals("-r", StringComparison.CurrentCultureIgnoreCase))
                        register = true;
                    else if (args[0].Equals("-u", StringComparison.CurrentCultureIgnoreCase))
                        register = false;
                    else
                    {
                        // Any other single argument prints usage and returns without starting an
                        // IDE.
                        Console.WriteLine("RegisterSGToolbox [option]");
                        Console.WriteLine("	-r		Registers SpreadsheetGear 2009 with the Visual Studio 2005 and / or Visual Studio 2008 Toolboxes.");
                        Console.WriteLine("	-u		Unregisters SpreadsheetGear 2009 with the Visual Studio 2005 and / or Visual Studio 2008 Toolboxes");
                        Console.WriteLine("");
                        Console.WriteLine("If option is not specified, SpreadsheetGear 2009 is registered.");
                        return;
                    }
                }

                if (register)
                    worker.RegisterControl();
                else
                    worker.UnregisterControl();

                // Forces collection and finalization so the runtime wrappers around IDE objects
                // are released while the message filter is still registered.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            catch (Exception exception)
            {
                // Errors that escape the Worker methods are printed rather than rethrown.
                Console.WriteLine(exception.ToString());
            }
            finally
            {
                worker.Revoke();
            }
        }
    }

    class Worker : IOleMessageFilter
    {
        private const string TabName = "SpreadsheetGear 2009";

        /// <summary>
        /// vsTypes and vsNames are parallel arrays, and index i in one matches index i in the other
        /// for messages.
        /// </summary>
        string[] vsTypes = new string[] { "VisualStudio.DTE.8.0", "VisualStudio.DTE.9.0" };
        string[] vsNames = new string[] { "Visual Studio 2005", "Visual Studio 2008" };

        [DllImport("ole32.dll")]
        private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

        /// <summary>
        /// Handles each ProgID in turn. A temporary project is opened, the old tab is replaced, and
        /// then the solution is closed, its folder deleted, and the IDE quit through nested finally
        /// blocks.
        /// </summary>
        internal void RegisterControl()
        {
            for (int i = 0; i < vsTypes.Length; i++)
            {
                try
                {
                    // An unregistered ProgID gives a null type, so CreateInstance throws, and the
                    // outer catch reports that version and goes on to the next.
                    Type comType = Type.GetTypeFromProgID(vsTypes[i]);
                    DTE dte = (DTE)Activator.CreateInstance(comType, true);

                    try
                    {
                        // Create a temporary solution
                        string tempFile = Path.GetTempFileName();
                        // GetTempFileName creates a uniquely named empty file. Only its name is
                        // kept and the file is deleted, so that name can serve as a folder. For
                        // example, "tmp1A2B.tmp" gives "tmp1A2B".
                        string name = Path.GetFileNameWithoutExtension(tempFile);
                        File.Delete(tempFile);
                        // GetTempPath ends with a directory separator, so plain concatenation
                        // yields a folder such as "<temp>\tmp1A2B".
                        string path = String.Format("{0}{1}", Path.GetTempPath(), name);

                        Solution2 sln = dte.Solution as Solution2;
                        string cstpl = sln.GetProjectTemplate("WindowsApplication.zip", "CSharp");

                        try
                        {
                            // With false, the project is added to the current solution rather than
                            // replacing it.
                            sln.AddFromTemplate(cstpl, path, "dummyproj", false);

                            // Get the Toolbox's Object
                            Window w = dte.Windows.Item(EnvDTE.Constants.vsWindowKindToolbox);
                            EnvDTE.ToolBox toolbox = (EnvDTE.ToolBox)w.Object;

                            ToolBoxTab tbt;

                            // Remove the old tab
                            try
                            {
                                // Item throws when no tab has this name, and the empty catch
                                // treats that as nothing to remove.
                                tbt = toolbox.ToolBoxTabs.Item(TabName);

                                if (tbt != null)
                                {
                                    tbt.Activate();
                                    tbt.Delete();
                                }
                            }
                            catch
                            {
                            }

                            // Create the new tab
                            tbt = toolbox.ToolBoxTabs.Add(TabName);
                            // The new tab is activated before items are added to it.
                            tbt.Activate();

                            // Get the control's location and add it
                            string assemblyPath = typeof(SpreadsheetGear.Windows.Forms.WorkbookView).Assembly.Location;
                            // The item path is wherever the WorkbookView assembly was loaded from
                            // for this program, and the tab name doubles as the item name.
                            tbt.ToolBoxItems.Add(TabName, assemblyPath, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
                        }
                        finally
                        {
                            // Close the temporary solution and delete its throwaway project folder
                            dte.Solution.Close(false);
                            // The existence check covers an AddFromTemplate that failed before
                            // creating the folder.
                            if (Directory.Exists(path))
                                Directory.Delete(path, true);
                        }
                    }
                    finally
                    {
                        // Close Visual Studio
                        dte.Quit();
                    }
                }
                catch (Exception exception)
                {
                    // A failure in one IDE version is printed, and the loop still tries the
                    // remaining entries.
                    Console.WriteLine("Register SpreadsheetGear controls into " + vsNames[i] + " toolbox threw exception\r\n" + exception.ToString());
                }
            }
        }

        /// <summary>
        /// Uses the same per-ProgID loop as RegisterControl but opens no project: it only deletes
        /// the tab, and a missing tab is silently ignored.
        /// </summary>
        internal void UnregisterControl()
        {
            for (int i = 0; i < vsTypes.Length; i++)
            {
                try
                {
                    Type comType = Type.GetTypeFromProgID(vsTypes[i]);
                    DTE dte = (DTE)Activator.CreateInstance(comType, true);

                    try
                    {
                        // Get the Toolbox's Object
                        Window w = dte.Windows.Item(EnvDTE.Constants.vsWindowKindToolbox);
                        EnvDTE.ToolBox toolbox = (EnvDTE.ToolBox)w.Object;

                        try
                        {
                            // Remove the tab
                            ToolBoxTab tbt = toolbox.ToolBoxTabs.Item(TabName);

                            if (tbt != null)
                            {
                                tbt.Activate();
                                tbt.Delete();
                            }
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        // Quit runs even when the lookup above throws, so the started IDE
                        // instance is not left running.
                        dte.Quit();
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine("Unregister SpreadsheetGear controls from " + vsNames[i] + " toolbox threw exception\r\n" + exception.ToString());
                }
            }
        }

        /// <summary>
        /// Installs this object as the thread's COM message filter, so COM calls back into the
        /// three methods below while calls to the IDE are outstanding.
        /// </summary>
        internal void Register()
        {
            IOleMessageFilter newFilter = this;
            IOleMessageFilter oldFilter;
            CoRegisterMessageFilter(newFilter, out oldFilter);
        }

        /// <summary>
        /// Passing null removes the current message filter from the thread.
        /// </summary>
        internal void Revoke()
        {
            IOleMessageFilter newFilter = null;
            IOleMessageFilter oldFilter;
            CoRegisterMessageFilter(newFilter, out oldFilter);
        }

        /// <summary>
        /// Accepts every incoming call.
        /// </summary>
        public int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr
        lpInterfaceInfo)
        {
            return (int)SERVERCALL.SERVERCALL_ISHANDLED;
        }

        public int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int
        dwRejectType)
        {
            // A busy IDE answers with RETRYLATER. A non-negative return asks COM to retry after
            // that many milliseconds, so such calls repeat every 200 ms; any other rejection
            // returns -1, which cancels and surfaces as an exception.
            if (dwRejectType == (int)SERVERCALL.SERVERCALL_RETRYLATER)
            {
                // Retry the call after 200 milliseconds
                return 200;
            }
            // Cancel the call.
            return -1;
        }

        /// <summary>
        /// Asks COM for default processing of messages that arrive while waiting for the IDE to
        /// answer.
        /// </summary>
        public int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            return (int)PENDINGMSG.PENDINGMSG_WAITDEFPROCESS;
        }
    }

    /// <summary>
    /// Values match the COM SERVERCALL constants used by the filter callbacks.
    /// </summary>
    enum SERVERCALL
    {
        SERVERCALL_ISHANDLED = 0,
        SERVERCALL_REJECTED = 1,
        SERVERCALL_RETRYLATER = 2
    }

    /// <summary>
    /// Values match the COM PENDINGMSG constants returned from MessagePending.
    /// </summary>
    enum PENDINGMSG
    {
        PENDINGMSG_CANCELCALL = 0,
        PENDINGMSG_WAITNOPROCESS = 1,
        PENDINGMSG_WAITDEFPROCESS = 2
    }

    /// <summary>
    /// Managed declaration of the COM message filter interface. PreserveSig on each method keeps
    /// its int result as the raw return value instead of mapping it to an exception.
    /// </summary>
    [ComImport(),
    Guid("00000016-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IOleMessageFilter
    {
        [PreserveSig]
        int HandleInComingCall(int dwCallType,
                       IntPtr hTaskCaller,
                       int dwTickCount,
                       IntPtr lpInterfaceInfo);

        [PreserveSig]
        int RetryRejectedCall(IntPtr hTaskCallee,
                      int dwTickCount,
                      int dwRejectType);

        [PreserveSig]
        int MessagePending(IntPtr hTaskCallee,
                   int dwTickCount,
                   int dwPendingType);
    }
}
