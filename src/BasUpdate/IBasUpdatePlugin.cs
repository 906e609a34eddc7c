/*
 * Lets a plugin hand over a change notification record for publishing.
 */
namespace Sage.PL.App.Interfaces.BasUpdate
{
    public interface IBasUpdatePlugin
    {
        void PublishBasUpdateInfo(BasUpdateInfo info);
    }
}
