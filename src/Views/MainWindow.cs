/*
 * MainWindow binds its Content and ContentTemplate to same-named properties of whatever object is
 * its DataContext.
 */
using System.Windows;

namespace Solrolin.Common.Application.Views
{
    public class MainWindow : Window
    {
        public MainWindow()
        {
            SetBinding(ContentProperty, "Content");
            SetBinding(ContentTemplateProperty, "ContentTemplate");
        }
    }

    public class DialogWindow : Window
    {
    }
}
