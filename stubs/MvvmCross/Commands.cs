// Stand-in for MvvmCross (not served here): commands.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
    }

    public abstract class MvxCommandBase
    {
        /// <summary>
        /// Handlers are held by strong reference here, whereas MvvmCross's default command helper
        /// keeps them weakly.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Execute does nothing while CanExecute is false.</summary>
    public class MvxCommand : MvxCommandBase, IMvxCommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute();
        }
    }

    public class MvxCommand<T> : MvxCommandBase, IMvxCommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(ToT(parameter));
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute(ToT(parameter));
        }

        private static T ToT(object parameter)
        {
            if (parameter == null)
                return default(T);
            if (parameter is T value)
                return value;
            return (T)Convert.ChangeType(parameter, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
        }
    }

    /// <summary>
    /// Unless concurrent runs are allowed, CanExecute is false while a run is in progress.
    /// </summary>
    public class MvxAsyncCommand : MvxCommandBase, IMvxCommand
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;
        private readonly bool _allowConcurrentExecutions;
        private int _running;

        /// <summary>
        /// Only a parameterless Func&lt;Task&gt; is taken here; MvvmCross's async command also
        /// accepts a delegate taking a CancellationToken and offers Cancel and IsRunning.
        /// </summary>
        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
        {
            _execute = execute;
            _canExecute = canExecute;
            _allowConcurrentExecutions = allowConcurrentExecutions;
        }

        public bool CanExecute(object parameter)
        {
            if (!_allowConcurrentExecutions && _running > 0)
                return false;
            return _canExecute == null || _canExecute();
        }

        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }

        public async Task ExecuteAsync(object parameter = null)
        {
            if (!CanExecute(parameter))
                return;

            Interlocked.Increment(ref _running);
            RaiseCanExecuteChanged();
            try
            {
                await _execute();
            }
            finally
            {
                Interlocked.Decrement(ref _running);
                RaiseCanExecuteChanged();
            }
        }
    }
}
