/*
 * Shuts the application down; silent is true when the argument is omitted.
 */
namespace Sage.PL.App.Interfaces
{
    public interface IApplicationManager
    {
        void ShutDown(bool silent = true);
    }
}
