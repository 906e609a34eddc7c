/*
 * Carries one settable logged-on flag with no change notification.
 */
namespace Sage.PL.App.Interfaces.ShowInformation
{
    public class LoggedOn
    {
        public bool UserLoggedOn { get; set; }
    }
}
