/*
 * Adapts delegates to ICommand. The non-generic command runs a parameterless action and asks an
 * optional predicate whether it may run. The generic command casts the parameter to T and always
 * reports that it can execute. Neither class raises its CanExecuteChanged event anywhere in this
 * code.
 */
using System;
using System.Windows.Input;

namespace Prinelio.Belvodex.Windows
{
    public class ActionCommand : ICommand
    {
        #region Fields

        private readonly Action _execute;

        private readonly Func<object, bool> _canExecute;

        #endregion

        #region Constructors and Destructors

        public ActionCommand(Action execute, Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        #endregion

        #region Events

        public event EventHandler CanExecuteChanged;

        #endregion

        #region Methods

        public bool CanExecute(object parameter)
        {
            // A null predicate means the command is always executable; Execute ignores the
            // parameter that the predicate receives.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute();
        }

        #endregion
    }

    public class ActionCommand<T> : ICommand
    {
        #region Fields

        private readonly Action<T> _execute;

        #endregion

        #region Constructors and Destructors

        public ActionCommand(Action<T> execute)
        {
            _execute = execute;
        }

        #endregion

        #region Events

        public event EventHandler CanExecuteChanged;

        #endregion

        #region Methods

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // The cast throws when the parameter is not a T, and a null parameter fails when T is
            // a non-nullable value type.
            _execute((T)parameter);
        }

        #endregion
    }
}
