/*
 * Main window view model: on construction it resolves the content view model by name from the
 * static Plugin.Container, and RegisterDataTemplate stores the template that MainWindow binds as
 * ContentTemplate.
 */
using System.Windows;
using Autofac;
using Solrolin.Framework.Plugins;
using Solrolin.Framework.WPF.ViewModels;

namespace Solrolin.Common.Application.ViewModels
{
    public interface IMainWindowModel
    {
    }

    public interface IMainWindowContentViewModel
    {
    }

    public class MainWindowContentViewModel : IMainWindowContentViewModel
    {
    }

    public class MainWindowModel : IMainWindowModel, IViewModel
    {
        /// <summary>
        /// Plugin.Container must already be built, and a name with no registration makes
        /// ResolveNamed throw.
        /// </summary>
        public MainWindowModel(string contentViewModelName) => Content = Plugin.Container.ResolveNamed<IMainWindowContentViewModel>(contentViewModelName);

        public IMainWindowContentViewModel Content { get; }

        public DataTemplate ContentTemplate { get; private set; }

        public void RegisterDataTemplate(IViewModelDescriptor descriptor) => ContentTemplate = descriptor.DataTemplate;
    }
}
