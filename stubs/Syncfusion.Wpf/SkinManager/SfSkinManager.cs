// Stand-in for Syncfusion's skin manager: there are no skins here, so setting a visual style
// leaves the window in the plain WPF look.
using System.Windows;

namespace Syncfusion.SfSkinManager
{
    public static class SfSkinManager
    {
        public static void SetVisualStyle(DependencyObject obj, VisualStyles value)
        {
        }
    }

    public enum VisualStyles
    {
        Default,
        Metro,
        Office2016Colorful,
        Office365,
        VisualStudio2013,
    }
}
