namespace Sage.PL.App.Interfaces
{
    /// <summary>
    /// Declares no members; implementing it adds nothing to a type.
    /// </summary>
    public interface IClosingAware
    {
    }
}
