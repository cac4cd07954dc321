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
        }
    }
}
