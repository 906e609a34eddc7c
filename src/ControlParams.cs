/*
 * Bundles a title with desired and minimum sizes and an optional owner window. The shorter
 * constructors fill any unspecified size with Size.Empty, and no constructor sets Owner.
 */
using System.Windows;

namespace Sage.PL.App.Interfaces
{
    public class ControlParams
    {
        public ControlParams(string title)
            :this(title, Size.Empty, Size.Empty)
        {
        }

        public ControlParams(string title, Size desiredSize)
            : this(title, desiredSize, Size.Empty)
        {
        }

        public ControlParams(string title, Size desiredSize, Size minSize)
        {
            this.Title = title;
            this.DesiredSize = desiredSize;
            this.MinSize = minSize;
        }
        public string Title { get; set; }
        public Size DesiredSize { get; set; }
        public Size MinSize { get; set; }
        public Window Owner { get; set; }
    }
}
