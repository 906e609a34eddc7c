/*
 * Link use modes, with Use as 0 and Add as 1.
 */
namespace Sage.PL.App.Interfaces.DTO
{
    public enum UseLinkMode
    {
        Use = 0x0000,
        Add = 0x0001
    }
}
