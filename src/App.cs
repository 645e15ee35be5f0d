/*
 * Boots the WPF app: it builds the Autofac container with the app itself as the named info
 * provider, stores the container in Plugin.Container, then runs the window resolved as
 * Application.MainWindow.
 */
using System;
using System.Windows;
using Autofac;
using Solrolin.Common.Application.Module;
using Solrolin.Framework;
using Solrolin.Framework.Plugins;

namespace Solrolin.Safra.Application
{
    public class App : System.Windows.Application, IFrameworkApplicationInfoProvider
    {
        public string ApplicationDisplayName => GetType().Assembly.GetName().Name;

        [STAThread]
        public static void Main()
        {
            var app = new App();
            var builder = new ContainerBuilder();
            builder.RegisterModule<ApplicationModule>();
            builder.RegisterInstance(app).Named<IFrameworkApplicationInfoProvider>("Application.InfoProvider");
            // This must come before any resolve, since MainWindowModel's constructor reads
            // Plugin.Container.
            Plugin.Container = builder.Build();
            // The returned instance is discarded; the resolve is made for its activation.
            Plugin.Container.Resolve<IFrameworkDirectoryProvider>();
            app.Run(Plugin.Container.ResolveNamed<Window>("Application.MainWindow"));
        }
    }
}
