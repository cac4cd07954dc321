using System.Windows;
using System.Windows.Controls;
using System.IO.Ports;
using System.Windows.Threading;

namespace cyvoZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Delegate type for a method that takes one received line of text as a string.
        /// </summary>
        private delegate void LineReceivedEvent(string line);
    }
}
