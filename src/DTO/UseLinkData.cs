namespace Sage.PL.App.Interfaces.DTO
{
    /// <summary>
    /// Data handed across a link between a list window and an edit window.
    /// </summary>
    public class UseLinkData
    {
        public UseLinkMode Mode { get; set; }
    }
}
