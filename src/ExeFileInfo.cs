/*
 * Reports product name, description and bare file name of the current process's main executable,
 * returning empty strings whenever that information cannot be read.
 */
using System.IO;
using System.Diagnostics;

namespace Sage.PL.App.Interfaces
{
    public class ExeFileInfo : IExeFileInfo
    {
        public ExeFileInfo()
        {
        }

        public virtual string ProductName => this.GetFileVersionInfo()?.ProductName ?? string.Empty;

        public virtual string FileDescription => this.GetFileVersionInfo()?.FileDescription ?? string.Empty;

        /// <summary>
        /// Strips folder and extension, so a path ending in App.exe yields "App"; a null path stays
        /// null and becomes empty.
        /// </summary>
        public virtual string FileName => Path.GetFileNameWithoutExtension(this.GetFileVersionInfo()?.FileName) ?? string.Empty;

        /// <summary>
        /// Queries the process afresh on each call and swallows any exception; it also returns null
        /// when the module has no file name.
        /// </summary>
        private FileVersionInfo GetFileVersionInfo()
        {
            try
            {
                using (var process = Process.GetCurrentProcess())
                {
                    var fileVersionInfo = process.MainModule?.FileVersionInfo;
                    if (null != fileVersionInfo && false == string.IsNullOrEmpty(fileVersionInfo.FileName))
                    {
                        return fileVersionInfo;
                    }
                }
            }
            catch
            {
            }
            return null;
        }
    }
}
