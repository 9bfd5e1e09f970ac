/*
 * Bit flags for window show and hide animations, mirroring the Win32 AnimateWindow flag bits.
 */
using System;
using System.Windows.Forms;

namespace Quarelix.Core.UI
{
    /// <summary>
    /// [Flags] lets values be OR-combined, e.g. Slide | HorizontalPositive.
    /// </summary>
    [Flags]
    public enum AnimateWindowFlags
    {
        None = 0x00000000,

        Show = 0x00020000,
        Hide = 0x00010000,

        Center = 0x00000010,
        Slide = 0x00040000,

        HorizontalPositive = 0x00000001,
        HorizontalNegative = 0x00000002,
        VerticalPositive = 0x00000004,
        VerticalNegative = 0x00000008,
    }
}
