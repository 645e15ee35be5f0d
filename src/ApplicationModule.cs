/*
 * Configures Autofac registrations for the application shell: a directory provider, the main
 * window with its model and content view-model, and dialog windows. Named keys tie the pieces
 * together. The main window takes its title from the "Application.InfoProvider" service, which is
 * resolved here but not registered. Its model registers a data template from the content
 * descriptor, and each dialog is owned by the main window of its scope.
 */
using System.Reflection;
using System.Windows;
using Autofac;
using Common.Logging;
using Solrolin.Common.Application.Extensions;
using Solrolin.Common.Application.ViewModels;
using Solrolin.Common.Application.Views;
using Solrolin.Framework;
using Solrolin.Framework.Plugins;
using Solrolin.Framework.WPF.ViewModels;
using Solrolin.Safra.Application.Views;

namespace Solrolin.Common.Application.Module
{
    public class ApplicationModule : Autofac.Module
    {
        private static readonly ILog Log = LogManager.GetCurrentClassLogger();

        protected override void Load(ContainerBuilder builder)
        {
            Log.Debug(m => m("Registering module Solrolin.Common.Application (application)"));

            #region solrolin framework core
            Log.Debug(m => m("  Register FrameworkDirectoryProvider."));

            // Init is called in the OnActivated handler, so the provider is initialised right
            // after construction and before the resolving caller receives it.
            builder.RegisterPlugin<IFrameworkDirectoryProvider>().Singleton().OnActivated(handler => handler.Instance.Init());
            builder.Register(c => new FrameworkDirectoryProvider(c.Resolve<IFrameworkApplicationInfoProvider>("Application.InfoProvider")));

            #endregion

            #region solrolin framework wpf
            Log.Debug(m => m("Register main window model."));

            // OnActivating runs before the model is handed out, so the content view-model's data
            // template is registered before any view binds to it. The descriptor key must match
            // the name registered further down.
            builder.RegisterPlugin<IMainWindowModel>("Application.MainWindow.Model").InstancePerLifetimeScope().OnActivating(handler => ((IViewModel)handler.Instance).RegisterDataTemplate(handler.Context.Resolve<IViewModelDescriptor>("Application.MainWindow.ContentViewModelDescriptor")));
            builder.Register(c => new MainWindowModel("Application.MainWindow.ContentViewModel"));

            Log.Debug(m => m("  Register default main window."));

            builder.RegisterPlugin<Window>("Application.MainWindow").InstancePerLifetimeScope();
            builder.Register(c => new MainWindow { Title = c.Resolve<IFrameworkApplicationInfoProvider>("Application.InfoProvider").ApplicationDisplayName, DataContext = c.Resolve<IMainWindowModel>() });

            Log.Debug(m => m(" Register main window content view-model descriptor."));

            builder.RegisterPlugin<IViewModelDescriptor>("Application.MainWindow.ContentViewModelDescriptor", false);
            builder.Register(c => new ViewModelDescriptor<IMainWindowContentViewModel, MainWindowContentView>());

            Log.Debug(m => m("  Register MainWindowContentViewModel."));

            builder.RegisterPlugin<IMainWindowContentViewModel>("Application.MainWindow.ContentViewModel", false);
            builder.Register(c => new MainWindowContentViewModel());

            Log.Debug(m => m("Registering default dialog window. "));

            // Owner is set after activation from the same context. Because the main window is per
            // lifetime scope, dialogs resolved in one scope share that scope's main window as
            // owner.
            builder.RegisterPlugin<Window>("DialogWindow").OnActivated(handler => handler.Instance.Owner = handler.Context.Resolve<Window>("Application.MainWindow"));
            builder.Register(c => new DialogWindow());
            #endregion
        }
    }
}
