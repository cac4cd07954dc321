using System.Net.Mime;
using System.Windows;
using Syncfusion.SfSkinManager;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
    }
}
