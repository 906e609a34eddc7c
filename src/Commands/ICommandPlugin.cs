/*
 * Command contract for toolbar and menu items. Beyond ICommand execution, it raises property
 * changes, carries display text, orientation and image names for the normal, active and disabled
 * states, and reports its command data type.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;

namespace Sage.PL.App.Interfaces.Commands
{
    public interface ICommandPlugin : System.Windows.Input.ICommand, INotifyPropertyChanged
    {
        string HeaderInfo { get; set; }

        Orientation Orientation { get; set; }

        string ImageSourceName { get; set; }

        string ToolbarTipContent { get; set; }

        string ActiveImageSourceName { get; set; }

        string DisabledImageSourceName { get; set; }

        bool ShowCommandLabel { get; set; }

        Type GetCommandDataType();
    }
}
