// Stand-in for Syncfusion's DoubleTextBox: a plain WPF TextBox (the program reads and writes Text).
using System.Windows.Controls;

namespace Syncfusion.Windows.Shared
{
    public class DoubleTextBox : TextBox
    {
    }
}
