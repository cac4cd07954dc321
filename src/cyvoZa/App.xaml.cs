using System.Windows;

namespace cyvoZa
{
    public partial class App : Application
    {
        /// <summary>
        /// The first window opens from StartupUri in App.xaml, not here.
        /// </summary>
        public App()
        {
            // Saving and exporting write Windows-1252, which .NET provides only through the
            // code-pages provider.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        }
    }
}
