/*
 * Where an HTML preview appears: right panel, bottom panel, a window, or disabled.
 */
namespace Sage.PL.App.Interfaces.Enums
{
    public enum HtmlPreviewMode
    {
        ShowOnRightPanel,
        ShowOnBottomPanel,
        ShowInWindow,
        Disabled
    }
}
