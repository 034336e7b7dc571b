// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraReports
{
    public static class ServiceProviderExtensions
    {
        public static T GetService<T>(this IServiceProvider provider) where T : class => provider?.GetService(typeof(T)) as T;
        /// <summary>The service registered as TService, seen as TResult (null when it is not one).</summary>
        public static TResult GetService<TService, TResult>(this IServiceProvider provider) where TResult : class => provider?.GetService(typeof(TService)) as TResult;
        public static void AddService<T>(this System.ComponentModel.Design.IServiceContainer container, T instance) => container.AddService(typeof(T), instance);
    }
}
