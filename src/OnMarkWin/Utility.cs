using System.Windows.Forms;

namespace OnMarkWin
{
    public static class Utility
    {
        /// <summary>
        /// call this method and pass through the form ref
        /// and the scale size that your app was made in
        /// </summary>
        /// <param name="form">form</param>
        /// <param name="h">screen height the form was designed for</param>
        /// <param name="w">screen width the form was designed for</param>
        public static void fitFormToScreen(Form form, int h, int w)
        {
            // Scales the current size, so a second call compounds the change; call once per form.
            // h and w must be nonzero. The int cast truncates: height 600 designed for 1080
            // becomes 426 on a 768 screen.
            form.Height = (int)(form.Height * ((float)Screen.PrimaryScreen.Bounds.Size.Height / (float)h));
            form.Width = (int)(form.Width * ((float)Screen.PrimaryScreen.Bounds.Size.Width / (float)w));
            // The font follows the width ratio only. For example, 12pt designed for 1920 wide
            // becomes about 8.5pt at 1366.
            form.Font = new System.Drawing.Font(form.Font.FontFamily, form.Font.Size * ((float)Screen.PrimaryScreen.Bounds.Size.Width / (float)w));

            // Scale the controls recursively
            foreach (Control c in form.Controls)
            {
                fitControlsToScreen(c, h, w);
            }
        }

        /// <summary>
        /// local use only to recurse through child controls
        /// </summary>
        /// <param name="cntrl">control to scale</param>
        /// <param name="height">screen height the form was designed for</param>
        /// <param name="width">screen width the form was designed for</param>
        private static void fitControlsToScreen(Control cntrl, int height, int width)
        {
            // Each axis is left alone when the screen already matches it, and the font changes
            // only with width, and only where the control has its own: an inherited font already
            // follows its parent.
            if (Screen.PrimaryScreen.Bounds.Size.Height != height)
            {
                cntrl.Height = (int)(cntrl.Height * ((float)Screen.PrimaryScreen.Bounds.Size.Height / (float)height));
                cntrl.Top = (int)(cntrl.Top * ((float)Screen.PrimaryScreen.Bounds.Size.Height / (float)height));
            }
            if (Screen.PrimaryScreen.Bounds.Size.Width != width)
            {
                cntrl.Width = (int)(cntrl.Width * ((float)Screen.PrimaryScreen.Bounds.Size.Width / (float)width));
                cntrl.Left = (int)(cntrl.Left * ((float)Screen.PrimaryScreen.Bounds.Size.Width / (float)width));
                if (!cntrl.Font.Equals(cntrl.Parent.Font))
                    cntrl.Font = new System.Drawing.Font(cntrl.Font.FontFamily, cntrl.Font.Size * ((float)Screen.PrimaryScreen.Bounds.Size.Width / (float)width));
            }

            // Child positions are relative to this control, so scaling them by the same ratio
            // keeps them inside it.
            foreach (Control c in cntrl.Controls)
            {
                fitControlsToScreen(c, height, width);
            }
        }
    }
}
