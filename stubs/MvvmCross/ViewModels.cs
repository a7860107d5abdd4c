// Stand-in for MvvmCross (not served here): view model bases, application, app start, bundles, requests and the presenter contract.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Task RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            return RaisePropertyChanged(((MemberExpression)body).Member.Name);
        }

        /// <summary>Raises the change on the main thread, through the registered dispatcher; with none, inline.</summary>
        public Task RaisePropertyChanged([CallerMemberName] string whichProperty = "")
        {
            Func<Task> raise = () =>
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(whichProperty));
                return Task.CompletedTask;
            };
            if (Mvx.IoCProvider != null && Mvx.TryResolve(out IMvxMainThreadAsyncDispatcher dispatcher))
                return dispatcher.ExecuteOnMainThreadAsync(raise);
            return raise();
        }

        /// <summary>An empty property name tells listeners that every property changed.</summary>
        public Task RaiseAllPropertiesChanged()
        {
            return RaisePropertyChanged(string.Empty);
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }

    /// <summary>
    /// Only these lifecycle members are declared; MvvmCross's IMvxViewModel also has ViewCreated,
    /// ViewAppearing and ViewDisappearing, among others.
    /// </summary>
    public interface IMvxViewModel
    {
        void Prepare();
        Task Initialize();
        void ViewAppeared();
        void ViewDisappeared();
        void ViewDestroy(bool viewFinishing = true);
    }

    public interface IMvxViewModel<TParameter> : IMvxViewModel
    {
        void Prepare(TParameter parameter);
    }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        protected MvxViewModel()
        {
        }

        public virtual void Prepare()
        {
        }

        public virtual Task Initialize()
        {
            return Task.CompletedTask;
        }

        public virtual void ViewAppeared()
        {
        }

        public virtual void ViewDisappeared()
        {
        }

        public virtual void ViewDestroy(bool viewFinishing = true)
        {
        }
    }

    public abstract class MvxViewModel<TParameter> : MvxViewModel, IMvxViewModel<TParameter>
    {
        public abstract void Prepare(TParameter parameter);
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; }
    }

    public class MvxPresentationHint
    {
        public MvxPresentationHint(MvxBundle body)
        {
            Body = body;
        }

        public MvxBundle Body { get; }
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType = null)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; set; }
        public IDictionary<string, string> ParameterValues { get; set; } = new Dictionary<string, string>();
        public IDictionary<string, string> PresentationValues { get; set; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// A request that carries the view model the navigation service already built, so the view
    /// attaches this same instance.
    /// </summary>
    public class MvxViewModelInstanceRequest : MvxViewModelRequest
    {
        public MvxViewModelInstanceRequest(IMvxViewModel viewModelInstance) : base(viewModelInstance.GetType())
        {
            ViewModelInstance = viewModelInstance;
        }

        public IMvxViewModel ViewModelInstance { get; }
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    public abstract class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
        {
            Mvx.IoCProvider.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
        }
    }

    public interface IMvxAppStart
    {
        bool IsStarted { get; }
        void ResetStart();
        void Start(object hint = null);
        Task StartAsync(object hint = null);
    }

    /// <summary>
    /// Navigates to TViewModel once until ResetStart; the hint is not used.
    /// </summary>
    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
    {
        public bool IsStarted { get; private set; }

        public void ResetStart()
        {
            IsStarted = false;
        }

        /// <summary>Does not wait for the navigation; a failure before its first await is thrown here.</summary>
        public void Start(object hint = null)
        {
            var start = StartAsync(hint);
            if (start.IsFaulted)
                start.GetAwaiter().GetResult();
        }

        public async Task StartAsync(object hint = null)
        {
            if (IsStarted)
                return;

            IsStarted = true;
            await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<TViewModel>();
        }
    }
}

namespace MvvmCross.Presenters
{
    using MvvmCross.ViewModels;

    /// <summary>
    /// Only Show and Close are declared here; MvvmCross's IMvxViewPresenter also has
    /// ChangePresentation and AddPresentationHintHandler.
    /// </summary>
    public interface IMvxViewPresenter
    {
        /// <summary>Shows the view for the request; navigation passes an MvxViewModelInstanceRequest.</summary>
        Task<bool> Show(MvxViewModelRequest request);

        Task<bool> Close(IMvxViewModel viewModel);
    }
}
