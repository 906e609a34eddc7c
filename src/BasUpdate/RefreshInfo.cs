/*
 * Payload holding a single Refresh flag.
 */
namespace Sage.PL.App.Interfaces.BasUpdate
{
    public class RefreshInfo
    {
        public bool Refresh { get; set; }
    }
}
