/*
 * Starts the program as a single instance, keeping its data in a folder under local application
 * data or, failing that, the startup folder. An "/u" argument deletes that folder and exits.
 * Otherwise Main either brings an already running copy to the front or shows the trial screen and
 * then the main form. A "Restarting" flag in settings.ini lets a deliberate restart skip the
 * duplicate check while the old process may still be alive.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Ini;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;

#endregion

namespace EasyTVRadio
{
    static class Program
    {
        /// <summary>
        /// Main reads this flag to choose between opening the main form directly and showing the
        /// trial screen first.
        /// </summary>
        public static bool mblnTrial = true;

        private const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// Matches on executable path as well as name, so an unrelated program with the same
        /// process name is ignored. Reading MainModule can throw for processes the caller cannot
        /// inspect, and any exception ends the search with null.
        /// </summary>
        public static Process PriorProcess()
        {
            try
            {
                // Get the current process.
                Process currentProcess = Process.GetCurrentProcess();
                // Get all processes running on the local computer.
                Process[] localByName = Process.GetProcessesByName(currentProcess.ProcessName);
                foreach (Process p in localByName)
                {
                    // Ignore the current process. If there is a process with the same 
                    // name and a different process id, then return the process.
                    if ((p.Id != currentProcess.Id) && (p.MainModule.FileName == currentProcess.MainModule.FileName))
                        return p;
                }
            } catch {
            }
            // No matching process was found; return null.
            return null;
        }

        /// <summary>
        /// Main checks this after the main form's message loop ends; when true, it sets the
        /// Restarting flag and calls Application.Restart.
        /// </summary>
        public static bool mblnRestart = false;
        public static bool mblnFirstRun = false;
        private static string mstrDataPath;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>

        [STAThread]
        static void Main()
        {
            loadDataPath();

            string[] args = Environment.GetCommandLineArgs();
            foreach (string item in args)
            {
                // The folder is not deleted when the data path fell back to the startup folder,
                // which would remove the program's own files. Main then returns without opening
                // any window.
                if (item == "/u")
                {
                    if (mstrDataPath.ToLower() != Application.StartupPath.ToLower())
                    {
                        try {
                            if (System.IO.Directory.Exists(mstrDataPath)) {
                                System.IO.Directory.Delete(mstrDataPath, true);
                            }
                        } catch {
                        }
                    }
                    return;
                }
            }

            Ini.IniFile ini = new Ini.IniFile(mstrDataPath + "\\settings.ini");

            bool restarting = false;

            Process prior = null;

            // The flag is cleared as soon as it is read, so only the launch right after a restart
            // skips the check. Without clearing it, every later launch would allow a second copy.
            if (ini.IniReadValue("Main", "Restarting") == "1")
            {
                ini.IniWriteValue("Main", "Restarting", "0");
                restarting = true;
            }

            if (!restarting) { 
                prior = PriorProcess();
            }
            if (prior != null)
            {
                IntPtr hWnd = prior.MainWindowHandle;

                // A zero handle means the other copy has no main window to restore, so the user
                // can only be told where to find it.
                if (hWnd == IntPtr.Zero)
                {
                    MessageBox.Show("It seems Easy TV Radio is minimzed to system tray. Please double click the icon to open it.", "Easy TV Radio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (hWnd != IntPtr.Zero)
                {
                    // restore window if minimised
                    if (IsIconic(hWnd))
                    {
                        ShowWindowAsync(hWnd, SW_RESTORE);
                    }

                    // bring it to the foreground
                    SetForegroundWindow(hWnd);
                }
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                if (mblnTrial == false)
                {
                    Application.Run(new frmMain(mstrDataPath));
                    if (mblnRestart)
                    {
                        ini.IniWriteValue("Main", "Restarting", "1");
                        Application.Restart();
                    }
                } else {
                    // The main form opens only when the dialog reports Continue; otherwise Main
                    // ends here.
                    frmTrial trialScreen = new frmTrial(mstrDataPath, mblnFirstRun);
                    trialScreen.ShowDialog();
                    if (trialScreen.Continue)
                    {
                        Application.Run(new frmMain(mstrDataPath));
                        if (mblnRestart)
                        {
                            ini.IniWriteValue("Main", "Restarting", "1");
                            Application.Restart();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies a data file from the install folder only if it is missing, so existing files
        /// survive across runs. The EasyTVRadio subfolder must already exist or File.Copy throws.
        /// </summary>
        private static void copyDataFiles(string strDest)
        {
            if (!System.IO.File.Exists(strDest + "\\EasyTVRadio\\datat.dat"))
            {
                System.IO.File.Copy(Application.StartupPath + "\\datat.dat", strDest + "\\EasyTVRadio\\datat.dat");
            }
            if (!System.IO.File.Exists(strDest + "\\EasyTVRadio\\datar.dat"))
            {
                System.IO.File.Copy(Application.StartupPath + "\\datar.dat", strDest + "\\EasyTVRadio\\datar.dat");
            }
        }
        private static void loadDataPath()
        {
            string strPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            try {
                if (System.IO.Directory.Exists(strPath))
                {
                    if (!System.IO.Directory.Exists(strPath + "\\EasyTVRadio"))
                    {
                        mblnFirstRun = true;
                        System.IO.Directory.CreateDirectory(strPath + "\\EasyTVRadio");
                    }
                    copyDataFiles(strPath);
                    mstrDataPath = strPath + "\\EasyTVRadio";
                }
                else
                {
                    // This branch, and the catch below after a failed create or copy, use the
                    // startup folder, so mstrDataPath is never left null.
                    mstrDataPath = Application.StartupPath;
                }
            } catch {
                mstrDataPath = Application.StartupPath;
            }
        }
    }
}
