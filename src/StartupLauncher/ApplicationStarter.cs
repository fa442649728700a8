/*
 * Starts the desktop application. It runs an initializer, ends other processes that share this
 * one's normalised name, records the executable path and the application data folder in global
 * settings, then builds and runs the main form. Names are compared after lower-casing and trimming
 * two suffixes loaded from the string table, so variants of the same program name match. All of
 * Main's work sits in one try block, and failures there are logged instead of rethrown. Each
 * one-line helper performs a single string, process or dispose operation on an object argument.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using OCR340Library;
using OCR3_4;

namespace StartupLauncher
{
    static class ApplicationStarter
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [STAThread]
    static void Main(string[] args)
    {
      // The static constructor runs this same initializer before Main starts, so it executes twice
      // at startup.
      awU0DJxIicZyOalh2j.StartupInitializer.kLjw4iIsCLsZtxc4lksN0j();
      try
      {
        // This runs before the form is created, so a previous instance is ended before this one
        // opens a window.
        KillOtherInstances(Process.GetCurrentProcess());
        GlobalParams.GlobalMemory.AppStartFile = Application.ExecutablePath;
        GlobalParams.GlobalMemory.AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        // SetCompatibleTextRenderingDefault must be called before any window is created, which is
        // why both calls come before new Form1().
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        kpj2SV7iOV0FEMhPFq.RuntimeSetup.wp6jIZrzYOmKH();
        Form1 mainForm = new Form1();
        LogFile.WriteLog(wSmdwBoNOVp6Yrp3Ui.ResourceStrings.cUg0jN8RR(94));
        // Blocks on the message loop until the main form closes.
        Application.Run(mainForm);
      }
      catch (Exception ex)
      {
        // Any exception from the steps above is logged together with the exception object. Main
        // then returns normally instead of propagating it.
        LogFile.WriteLog(wSmdwBoNOVp6Yrp3Ui.ResourceStrings.cUg0jN8RR(156), ex);
      }
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void KillOtherInstances(object currentProcess)
    {
      // The current name is normalised the same way as every candidate below so that equal
      // programs compare equal. It is lower-cased, then trimmed by 4 characters if it ends with
      // entry 186 and by 7 if it ends with entry 198. The second check runs on the already trimmed
      // name, and the trim counts rely on those entries being 4 and 7 characters long.
      string currentName = (string) ApplicationStarter.ToLowerString(ApplicationStarter.GetProcessName(currentProcess));
      if (ApplicationStarter.EndsWithText(currentName, ApplicationStarter.LoadString(186)))
        currentName = (string) ApplicationStarter.SubstringOf(currentName, 0, ApplicationStarter.GetLength(currentName) - 4);
      if (ApplicationStarter.EndsWithText(currentName, ApplicationStarter.LoadString(198)))
        currentName = (string) ApplicationStarter.SubstringOf(currentName, 0, ApplicationStarter.GetLength(currentName) - 7);
      // Every process on the machine is examined, and each one is disposed at the end of its
      // iteration whether or not it matched.
      foreach (Process process in (Process[]) ApplicationStarter.GetAllProcesses())
      {
        // Processes whose StartInfo is null are left out of matching but are still disposed.
        if (ApplicationStarter.GetStartInfo(process) != null)
        {
          string processName = (string) ApplicationStarter.ToLowerString(ApplicationStarter.GetProcessName(process));
          if (ApplicationStarter.EndsWithText(processName, ApplicationStarter.LoadString(186)))
            processName = (string) ApplicationStarter.SubstringOf(processName, 0, ApplicationStarter.GetLength(processName) - 4);
          if (ApplicationStarter.EndsWithText(processName, ApplicationStarter.LoadString(198)))
            processName = (string) ApplicationStarter.SubstringOf(processName, 0, ApplicationStarter.GetLength(processName) - 7);
          // The Id comparison keeps the current process from killing itself, since its own entry
          // also matches by name.
          if (ApplicationStarter.AreStringsEqual(processName, currentName) && ApplicationStarter.GetProcessId(process) != ApplicationStarter.GetProcessId(currentProcess))
          {
            try
            {
              // Kill failures, such as a process that has already exited or one the user may not
              // end, are swallowed so the loop goes on to the remaining processes.
              ApplicationStarter.KillProcess(process);
            }
            catch
            {
            }
          }
        }
        ApplicationStarter.DisposeComponent(process);
      }
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ApplicationStarter()
    {
      // Runs the startup initializer when the class is first touched, which is before Main
      // executes.
      InitializeDependencies();
    }

        /// <summary>
        /// Returns a constant and reads no state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEnabled() => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDisabled() => false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProcessName(object o) => ((Process) o).ProcessName;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object o) => ((string) o).ToLower();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadString(int o) => wSmdwBoNOVp6Yrp3Ui.ResourceStrings.cUg0jN8RR(o);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object o, object z) => ((string) o).EndsWith((string) z);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object o) => ((string) o).Length;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object o, int z, int aa) => ((string) o).Substring(z, aa);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllProcesses() => Process.GetProcesses();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStartInfo(object o) => ((Process) o).StartInfo;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object o, object z) => ((string) o) == ((string) z);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetProcessId(object o) => ((Process) o).Id;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void KillProcess(object o) => ((Process) o).Kill();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object o) => ((Component) o).Dispose();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
    {
      awU0DJxIicZyOalh2j.StartupInitializer.kLjw4iIsCLsZtxc4lksN0j();
    }
    }
}
