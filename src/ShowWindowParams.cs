/*
 * Options for opening a window, defaulting to the standard layout, a single instance and centring
 * on screen.
 */
using Sage.PL.App.Interfaces.Enums;
using System.Windows;
using System.Windows.Media;

namespace Sage.PL.App.Interfaces
{
    public class ShowWindowParams
    {
        public bool IsDialog { get; set; }
        public string Title { get; set; }
        public Size? Size { get; set; }
        public WindowLayoutType WindowLayoutType { get; set; } = WindowLayoutType.Standard;
        public Brush Background { get; set; }
        /// <summary>
        /// Non-dialog windows always appear in the taskbar. A dialog appears only with one of the
        /// four listed layouts, so a dialog with any other layout gets false.
        /// </summary>
        public bool ShowInTaskbar => (IsDialog == false) || WindowLayoutType == WindowLayoutType.Standard || WindowLayoutType == WindowLayoutType.StandardStyles || WindowLayoutType == WindowLayoutType.SimpleNoBorderDraggableShowInTaskbar || WindowLayoutType == WindowLayoutType.SimpleNoResizeShowInTaskbar;
        public bool IsSingleInstanceWindow { get; set; } = true;

        public WindowStartupLocation WindowStartupLocation { get; set; } = WindowStartupLocation.CenterScreen;

    }
}
