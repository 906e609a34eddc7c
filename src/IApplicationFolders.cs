/*
 * Resolves application folders: it maps a special folder to an application-data path or a company
 * path, and exposes the folder part and the data, user data and log folders.
 */
using System;

namespace Sage.PL.App.Interfaces
{
    public interface IApplicationFolders
    {
        string GetApplicationDataSpecialFolder(Environment.SpecialFolder specialFolder);
        string GetCompanySpecialFolder(Environment.SpecialFolder specialFolder);

        string ApplicationFolderPart { get; }
        string ApplicationDataFolder { get; }
        string WindowsUserApplicationDataFolder { get; }
        string ApplicationLogFolder { get; }
    }
}
