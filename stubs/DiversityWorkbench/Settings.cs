// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System;
using System.IO;

namespace DiversityWorkbench
{
    /// <summary>
    /// Values shared between the program and this library.
    /// </summary>
    public static class Settings
    {
        #region Properties

        /// <summary>
        /// Name of the module; it names the user's workbench directory.
        /// </summary>
        public static string ModuleName { get; set; } = "";

        public static string DatabaseServer { get; set; } = "";

        /// <summary>
        /// Connection string of the database the program is connected to; FormFunctions uses it
        /// when it gets an empty one.
        /// </summary>
        public static string ConnectionString { get; set; } = "";

        #endregion
    }

    public static class ExceptionHandling
    {
        #region Error log

        /// <summary>
        /// Appends time, message and stack trace to ErrorLog.txt in the user's workbench
        /// directory. Never throws.
        /// </summary>
        public static void WriteToErrorLogFile(Exception ex)
        {
            try
            {
                string dir = WorkbenchResources.WorkbenchDirectory.ModuleDirectory();
                Directory.CreateDirectory(dir);
                string entry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine
                    + (ex == null ? "" : ex.GetType().FullName + ": " + ex.Message + Environment.NewLine + ex.StackTrace) + Environment.NewLine
                    + new string('-', 40) + Environment.NewLine;
                File.AppendAllText(Path.Combine(dir, "ErrorLog.txt"), entry);
            }
            catch { }
        }

        #endregion
    }
}
