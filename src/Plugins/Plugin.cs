/*
 * Holds the app-wide container plus Autofac helpers: RegisterPlugin adds a registration that
 * forwards each resolve to another component picked at build time.
 */
using Autofac;
using Autofac.Builder;
using Autofac.Core;

namespace Solrolin.Framework.Plugins
{
    public static class Plugin
    {
        public static IContainer Container { get; set; }

        public static IRegistrationBuilder<T, SimpleActivatorData, SingleRegistrationStyle> RegisterPlugin<T>(this ContainerBuilder builder, string name = null, bool isDefault = true)
        {
            IComponentRegistration component = null;
            var plugin = builder.Register((c, p) => (T)c.ResolveComponent(component, p));
            if (name != null) plugin.Named<T>(name);
            if (isDefault) plugin.As<T>();
            // The Registered handler keeps only the first registration reported after this
            // callback runs, so the plugin forwards to whatever component is registered next in
            // the builder.
            builder.RegisterCallback(registry => registry.Registered += (s, e) => component = component ?? e.ComponentRegistration);
            return plugin;
        }

        public static IRegistrationBuilder<T, A, S> Singleton<T, A, S>(this IRegistrationBuilder<T, A, S> registration) => registration.SingleInstance();
    }
}
