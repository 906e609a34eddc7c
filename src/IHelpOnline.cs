/*
 * Tracks one user control and its help id; SetHelpID returns a success flag, and Clear resets the
 * tracked pair.
 */
using System.Windows.Controls;

namespace Sage.PL.App.Interfaces
{
    public interface IHelpOnline
    {
        UserControl Control { get; }
        long HelpID { get; }

        bool SetHelpID(UserControl control, long helpID);
        void Clear();
    }
}
