// Stand-in for Prism's Prism.Commands, which no registry here serves.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action executeMethod) : base(_ => executeMethod())
        {
        }
    }

    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;

        public DelegateCommand(Action<T> executeMethod)
        {
            execute = executeMethod;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// This stub always returns true and takes no canExecute delegate, unlike Prism's
        /// DelegateCommand.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => execute((T)parameter);
    }
}
