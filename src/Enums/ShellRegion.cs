/*
 * Named shell regions: the main region and the menu card index.
 */
namespace Sage.PL.App.Interfaces.Enums
{
    public enum ShellRegion
    {
        MainRegion,
        MenuCardIndex
    }
}
