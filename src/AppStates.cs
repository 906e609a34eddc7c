/*
 * Names the two application state strings; the logged-on value is also public as a compile-time
 * constant.
 */
namespace Sage.PL.App.Interfaces
{
    public static class AppStates
    {
        public const string userloggedOn = "UserLoggedOn";

        private const string userloggedOff = "UserLoggedOff";

        public static string UserLoggedOn => userloggedOn;

        public static string UserLoggedOff => userloggedOff;
    }
}
