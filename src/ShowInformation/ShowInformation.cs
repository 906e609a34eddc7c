/*
 * Carries one settable information string with no change notification.
 */
namespace Sage.PL.App.Interfaces.ShowInformation
{
    public class ShowInformation
    {
        public string Information { get; set; }
    }
}
