/*
 * Links view models to views: a descriptor builds a DataTemplate whose visual tree creates a
 * TView, and an IViewModel receives it through RegisterDataTemplate.
 */
using System.Windows;

namespace Solrolin.Framework.WPF.ViewModels
{
    public interface IViewModel
    {
        void RegisterDataTemplate(IViewModelDescriptor descriptor);
    }

    public interface IViewModelDescriptor
    {
        DataTemplate DataTemplate { get; }
    }

    public class ViewModelDescriptor<TViewModel, TView> : IViewModelDescriptor
    {
        public DataTemplate DataTemplate { get; } = new DataTemplate { VisualTree = new FrameworkElementFactory(typeof(TView)) };
    }
}
