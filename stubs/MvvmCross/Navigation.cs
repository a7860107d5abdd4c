// Stand-in for MvvmCross (not served here): the navigation service that builds view models and hands them to the presenter.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    /// <summary>
    /// There are no events or ChangePresentation here, unlike MvvmCross's IMvxNavigationService,
    /// which also raises WillNavigate, DidNavigate, WillClose and DidClose and can change
    /// presentation with a hint.
    /// </summary>
    public interface IMvxNavigationService
    {
        Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel;

        /// <summary>Navigates with a parameter, which goes to the view model's Prepare(parameter).</summary>
        Task<bool> Navigate<TViewModel>(object param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel;

        Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter>;

        Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);

        Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Builds the view model through Mvx.IoCProvider, calls its public Init methods (parameters get
    /// default-constructed objects, null or default values), Prepare(), Prepare(param) when a
    /// parameter is passed, awaits Initialize(), then shows it through the registered
    /// IMvxViewPresenter on the main thread.
    /// </summary>
    public class MvxNavigationService : IMvxNavigationService
    {
        public Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel
        {
            return Show(typeof(TViewModel), presentationBundle, null);
        }

        public Task<bool> Navigate<TViewModel>(object param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel
        {
            return Show(typeof(TViewModel), presentationBundle, viewModel => PrepareWith(viewModel, param));
        }

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter>
        {
            return Show(typeof(TViewModel), presentationBundle, viewModel => ((IMvxViewModel<TParameter>)viewModel).Prepare(param));
        }

        public Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
        {
            return Show(viewModelType, presentationBundle, null);
        }

        public Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default)
        {
            return OnMainThread(() => Mvx.IoCProvider.Resolve<IMvxViewPresenter>().Close(viewModel));
        }

        /// <summary>A failure is also written to stderr, as many callers do not await navigation.</summary>
        private async Task<bool> Show(Type viewModelType, IMvxBundle presentationBundle, Action<IMvxViewModel> prepareWithParameter)
        {
            try
            {
                return await BuildAndShow(viewModelType, presentationBundle, prepareWithParameter);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Navigation to " + viewModelType.Name + " failed: " + e);
                throw;
            }
        }

        private async Task<bool> BuildAndShow(Type viewModelType, IMvxBundle presentationBundle, Action<IMvxViewModel> prepareWithParameter)
        {
            var viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(viewModelType);
            CallInitMethods(viewModel);
            viewModel.Prepare();
            prepareWithParameter?.Invoke(viewModel);
            await viewModel.Initialize();

            var request = new MvxViewModelInstanceRequest(viewModel);
            if (presentationBundle != null)
                request.PresentationValues = presentationBundle.Data;
            return await OnMainThread(() => Mvx.IoCProvider.Resolve<IMvxViewPresenter>().Show(request));
        }

        private static void CallInitMethods(IMvxViewModel viewModel)
        {
            var initMethods = viewModel.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name == "Init" && !m.IsGenericMethodDefinition);
            foreach (var method in initMethods)
            {
                // Every Init parameter gets an empty value, whereas MvvmCross fills Init
                // parameters by name from the request's parameter values, so a view model that
                // reads them sees nulls, zeros or blank objects here.
                var arguments = method.GetParameters().Select(p => EmptyValue(p.ParameterType)).ToArray();
                Invoke(method, viewModel, arguments);
            }
        }

        private static object EmptyValue(Type type)
        {
            if (type.IsValueType)
                return Activator.CreateInstance(type);
            if (type != typeof(string) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                return Activator.CreateInstance(type);
            return null;
        }

        /// <summary>Calls Prepare(param) of each IMvxViewModel&lt;T&gt; the view model implements whose T takes param.</summary>
        private static void PrepareWith(IMvxViewModel viewModel, object param)
        {
            foreach (var parameterType in viewModel.GetType().GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IMvxViewModel<>))
                .Select(i => i.GetGenericArguments()[0])
                .Where(t => param == null ? !t.IsValueType : t.IsInstanceOfType(param)))
            {
                Invoke(typeof(IMvxViewModel<>).MakeGenericType(parameterType).GetMethod("Prepare"), viewModel, new[] { param });
            }
        }

        private static void Invoke(MethodInfo method, object target, object[] arguments)
        {
            try
            {
                method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        private static async Task<bool> OnMainThread(Func<Task<bool>> work)
        {
            if (!Mvx.TryResolve(out IMvxMainThreadAsyncDispatcher dispatcher))
                return await work();

            var result = false;
            await dispatcher.ExecuteOnMainThreadAsync(async () => result = await work(), false);
            return result;
        }
    }
}

namespace MvvmCross.Navigation.EventArguments
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}
