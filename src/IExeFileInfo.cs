/*
 * Product name, file description and file name of an executable file.
 */
namespace Sage.PL.App.Interfaces
{
    public interface IExeFileInfo
    {
        string ProductName { get; }
        string FileDescription { get; }
        string FileName { get; }
    }
}
