/*
 * Distribution channel of the application: release or beta.
 */
namespace Sage.PL.App.Interfaces.Enums
{
    public enum AppDistribution
    {
        Release,
        Beta
    }
}
