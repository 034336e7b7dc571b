// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A small dependency container: instances and types registered by the type asked for; Resolve
// returns the instance, or builds the type through its widest constructor from registered parts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils.IoC
{
    /// <summary>A registration; AsTransient makes each Resolve build a new object.</summary>
    public class Registration
    {
        internal Type ImplementationType;
        internal object Instance;
        internal Func<IServiceProvider, object> Factory;
        internal bool Transient;
        public Registration AsTransient() { Transient = true; return this; }
    }

    public class IntegrityContainer : IDisposable, IServiceProvider
    {
        readonly Dictionary<Type, Registration> registrations = new Dictionary<Type, Registration>();

        public Registration RegisterInstance<T>(T instance) => registrations[typeof(T)] = new Registration { Instance = instance };
        public Registration RegisterType<T>() => RegisterType<T, T>();
        public Registration RegisterType<TFrom, TTo>() where TTo : TFrom => registrations[typeof(TFrom)] = new Registration { ImplementationType = typeof(TTo) };
        /// <summary>Registers a function that builds the object from the container's other parts.</summary>
        public Registration RegisterFactory<T>(Func<IServiceProvider, T> factory) => registrations[typeof(T)] = new Registration { Factory = p => factory(p) };

        public T Resolve<T>() => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            if (!registrations.TryGetValue(type, out var registration))
                return type.IsInterface || type.IsAbstract ? null : Create(type);
            if (registration.Instance != null || (registration.ImplementationType == null && registration.Factory == null)) return registration.Instance;
            object result = registration.Factory != null ? registration.Factory(this) : Create(registration.ImplementationType);
            if (!registration.Transient) registration.Instance = result;
            return result;
        }

        object Create(Type type)
        {
            var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            if (ctor == null) return Activator.CreateInstance(type);
            return ctor.Invoke(ctor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }

        object IServiceProvider.GetService(Type serviceType) => Resolve(serviceType);

        public void Dispose()
        {
            foreach (var r in registrations.Values)
                if (r.ImplementationType != null && r.Instance is IDisposable d) d.Dispose();
            registrations.Clear();
        }
    }
}

namespace DevExpress.DataAccess.Wizard
{
    /// <summary>What a wizard's client registers: its pages and their views.</summary>
    public interface IWizardClient
    {
        void RegisterDependencies(DevExpress.Utils.IoC.IntegrityContainer container);
    }
}
