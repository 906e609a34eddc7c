/*
 * Adapts an action and a can-execute function to ICommand; both methods ignore the parameter and
 * call the stored delegate on every invocation.
 */
using System;
using System.Windows.Input;
namespace Sage.PL.App.Interfaces
{
    public class SimpleCommand : ICommand
    {
        private Action execute;

        private Func<bool> canExecute;

        private ICommand navigateCommand;

        public SimpleCommand(Action execute, Func<bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }
        public bool CanExecute(object parameter)
        {
            return this.canExecute();
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            this.execute();
        }
    }
}
