// Stand-in for MvvmCross (not served here): the static locator and the IoC container with greedy constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.Exceptions;
using MvvmCross.IoC;

namespace MvvmCross
{
    public static class Mvx
    {
        /// <summary>
        /// The current container; MvxIoCProvider.Initialize() replaces it with a fresh one.
        /// </summary>
        public static IMvxIoCProvider IoCProvider { get; internal set; }

        public static T Resolve<T>() where T : class
        {
            return IoCProvider.Resolve<T>();
        }

        public static bool TryResolve<T>(out T resolved) where T : class
        {
            return IoCProvider.TryResolve(out resolved);
        }
    }
}

namespace MvvmCross.Exceptions
{
    public class MvxException : Exception
    {
        public MvxException(string message) : base(message)
        {
        }
    }
}

namespace MvvmCross.IoC
{
    public class MvxIoCResolveException : MvxException
    {
        public MvxIoCResolveException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// This interface has only these members, while MvvmCross's IMvxIoCProvider also declares
    /// CanResolve, factory overloads of RegisterType and child containers; here CanResolve exists
    /// only on the concrete class.
    /// </summary>
    public interface IMvxIoCProvider
    {
        T Resolve<T>() where T : class;
        bool TryResolve<T>(out T resolved) where T : class;
        T GetSingleton<T>() where T : class;
        T IoCConstruct<T>() where T : class;
        object IoCConstruct(Type type);

        /// <summary>A new TTo, built with constructor injection, on every resolve.</summary>
        void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom;

        void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class;

        /// <summary>Builds the TType now and registers that one instance.</summary>
        void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;

        /// <summary>Builds the TType on first resolve, then returns that instance.</summary>
        void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;
    }

    public class MvxIoCProvider : IMvxIoCProvider
    {
        private readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();

        /// <summary>
        /// Creates an empty container and makes it Mvx.IoCProvider (app start, tests).
        /// </summary>
        public static IMvxIoCProvider Initialize()
        {
            // This always makes a new, empty container, whereas MvvmCross's Initialize hands back
            // the provider it already made when called a second time; here each call drops every
            // earlier registration from Mvx.IoCProvider.
            var provider = new MvxIoCProvider();
            Mvx.IoCProvider = provider;
            return provider;
        }

        public bool CanResolve(Type type)
        {
            lock (_resolvers)
            {
                return _resolvers.ContainsKey(type);
            }
        }

        public T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        public object Resolve(Type type)
        {
            Func<object> resolver;
            lock (_resolvers)
            {
                if (!_resolvers.TryGetValue(type, out resolver))
                    throw new MvxIoCResolveException("Failed to resolve type " + type.FullName);
            }

            return resolver();
        }

        public bool TryResolve<T>(out T resolved) where T : class
        {
            resolved = CanResolve(typeof(T)) ? Resolve<T>() : null;
            return resolved != null;
        }

        public T GetSingleton<T>() where T : class
        {
            return Resolve<T>();
        }

        public T IoCConstruct<T>() where T : class
        {
            return (T)IoCConstruct(typeof(T));
        }

        /// <summary>
        /// Uses the public constructor with the most parameters that can all be filled: registered
        /// types are resolved, optional parameters take their default.
        /// </summary>
        public object IoCConstruct(Type type)
        {
            if (type.IsAbstract || type.IsInterface)
                throw new MvxIoCResolveException("Cannot construct " + type.FullName);

            var constructor = type.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => p.HasDefaultValue || CanResolve(p.ParameterType)));
            if (constructor == null)
                throw new MvxIoCResolveException("No constructor of " + type.FullName + " has only registered parameters");

            var arguments = constructor.GetParameters()
                .Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue)
                .ToArray();
            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom
        {
            Register(typeof(TFrom), () => IoCConstruct(typeof(TTo)));
        }

        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
        {
            Register(typeof(TInterface), () => theObject);
        }

        public void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            RegisterSingleton<TInterface>(IoCConstruct<TType>());
        }

        public void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            object instance = null;
            var building = false;
            var gate = new object();
            Register(typeof(TInterface), () =>
            {
                lock (gate)
                {
                    if (instance != null)
                        return instance;
                    if (building)
                        throw new MvxIoCResolveException("Circular dependency while building " + typeof(TType).FullName);

                    building = true;
                    try
                    {
                        return instance = IoCConstruct(typeof(TType));
                    }
                    finally
                    {
                        building = false;
                    }
                }
            });
        }

        private void Register(Type type, Func<object> resolver)
        {
            lock (_resolvers)
            {
                _resolvers[type] = resolver;
            }
        }
    }
}
