/*
 * An empty user control; all of its behaviour is inherited from UserControl.
 */
using System.Windows.Controls;

namespace Solrolin.Safra.Application.Views
{
    public class MainWindowContentView : UserControl
    {
    }
}
