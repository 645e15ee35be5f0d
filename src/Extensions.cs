/*
 * Adds a Resolve overload that takes a registration name and forwards to Autofac's ResolveNamed.
 */
using Autofac;

namespace Solrolin.Common.Application.Extensions
{
    public static class ComponentContextExtensions
    {
        public static T Resolve<T>(this IComponentContext context, string name) => context.ResolveNamed<T>(name);
    }
}
