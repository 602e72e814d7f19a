// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace DiversityWorkbench.WorkbenchResources
{
    /// <summary>
    /// The user's workbench directory: Personal/DiversityWorkbench/ModuleName.
    /// </summary>
    public static class WorkbenchDirectory
    {
        #region Folders

        public enum FolderType { Import, Export }

        internal static string ModuleDirectory()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DiversityWorkbench", Settings.ModuleName ?? "");
        }

        /// <summary>
        /// Path of the sub folder of the workbench directory, created when missing.
        /// </summary>
        public static string Folder(FolderType folderType)
        {
            string path = Path.Combine(ModuleDirectory(), folderType.ToString());
            Directory.CreateDirectory(path);
            return path;
        }

        #endregion

        #region Copy

        /// <summary>
        /// Copies each folder found beside the program into the workbench directory (recursively,
        /// overwriting existing files). Missing folders are skipped, errors logged.
        /// </summary>
        public static void CopyWorkbenchDirectory(List<string> folders)
        {
            foreach (string folder in folders ?? new List<string>())
            {
                try
                {
                    DirectoryInfo source = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
                    if (source.Exists)
                        CopyDirectory(source, Path.Combine(ModuleDirectory(), folder));
                }
                catch (Exception ex) { ExceptionHandling.WriteToErrorLogFile(ex); }
            }
        }

        private static void CopyDirectory(DirectoryInfo source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (FileInfo file in source.GetFiles())
                file.CopyTo(Path.Combine(target, file.Name), true);
            foreach (DirectoryInfo sub in source.GetDirectories())
                CopyDirectory(sub, Path.Combine(target, sub.Name));
        }

        #endregion
    }
}
