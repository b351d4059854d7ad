/*
 * Adapts a parameterless Action to ICommand: the command can always run, ignores its parameter and
 * never raises CanExecuteChanged.
 */
using System;
using System.Windows.Input;

namespace DeepL.ViewModels.Helper
{
    public class SimpleCommand : ICommand
    {
        readonly Action execute;

        public SimpleCommand(Action execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are dropped, since CanExecute never changes its answer.
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            execute();
        }
    }
}
