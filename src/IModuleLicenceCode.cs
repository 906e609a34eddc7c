/*
 * Supplies a module licence code string through a read-only property.
 */
namespace Sage.PL.App.Interfaces
{
    public interface IModuleLicenceCode
    {
        string ModuleLicenceCode { get; }
    }
}
