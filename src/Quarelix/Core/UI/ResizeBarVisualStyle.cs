/*
 * Resize bar looks: Custom is -1, Classic variants 0–2, Modern variants 10–12.
 */
using System.Windows.Forms;

namespace Quarelix.Core.UI
{
    public enum ResizeBarVisualStyle
    {
        Custom = -1,

        ClassicSubtle = 0,
        ClassicStrong = 1,
        ClassicNone = 2,

        ModernSubtle = 10,
        ModernStrong = 11,
        ModernNone = 12,
    }
}
