/*
 * Shows a splash window that opens the main window two seconds after construction, then closes
 * itself.
 */
using System.Windows;
using System.Windows.Threading;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for SplashWindow.xaml
    /// </summary>
    public partial class SplashWindow : Window
    {
        DispatcherTimer dT = new DispatcherTimer();

        public SplashWindow()
        {
            InitializeComponent();
            dT.Tick += new System.EventHandler(dT_Tick);
            // Hours, minutes, seconds: the first tick comes two seconds after Start.
            dT.Interval = new System.TimeSpan(0, 0, 2);
            dT.Start();
        }

        private void dT_Tick(object sender, System.EventArgs e)
        {
            MainWindow mW = new MainWindow();
            mW.Show();
            // Stopping the timer keeps later ticks from opening more main windows.
            dT.Stop();
            this.Close();
        }
    }
}
