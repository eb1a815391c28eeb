using System;
using System.Windows.Forms;
using System.Drawing;

namespace WELDAVIK.SystemUtils.Screen
{
    public sealed class Forms
    {
        static System.Windows.Forms.Screen screenWorking;
        private Forms()
        {
            screenWorking = System.Windows.Forms.Screen.PrimaryScreen;
        }
        #region Keeps the Form inside any avaible screen's working area
        /// <summary>
        /// Keeps the Form inside any avaible screen's working area (excludes taskbar)
        /// </summary>
        /// <param name="mainForm">Form to adjust</param>
        public static void AdjustInWorkingArea(System.Windows.Forms.Form mainForm)
        {
            screenWorking = System.Windows.Forms.Screen.PrimaryScreen;
            // goes through each screen searching for a working area containing
            // mainform's DesktopBounds
            foreach (System.Windows.Forms.Screen s in System.Windows.Forms.Screen.AllScreens)
            {
                // The whole of DesktopBounds must fit in one working area. A form straddling two
                // monitors matches none and is moved onto the primary screen.
                if (s.WorkingArea.Contains(mainForm.DesktopBounds))
                {
                    screenWorking = s;
                    return;
                }
            }
            // in case the mainForm couldn't be contained in any of the available
            // screens[working areas], will make effort to automatically resolve mainForm
            // location in the primary screen's working area (excludes taskbar)
            Rectangle wAS = screenWorking.WorkingArea;
            mainForm.SuspendLayout();
            // Size is clamped before position, so the Bottom and Right checks below use the
            // reduced size. For example, a form 1200 high in a working area 1040 high becomes 1040
            // high, then is shifted to start at the top.
            if (mainForm.DesktopBounds.Size.Width > wAS.Width)
                // current Form's Width is greater than primary screen's working[usable] area Width
                mainForm.Size = new Size(wAS.Width, mainForm.DesktopBounds.Size.Height);
            if (mainForm.DesktopBounds.Size.Height > wAS.Height)
                // current Form's Height is greater than primary screen's working[usable] area Height
                mainForm.Size = new Size(mainForm.DesktopBounds.Size.Width, wAS.Height);
            // Top is checked before Bottom and Left before Right. Once the size fits, at most one
            // check of each pair moves the form.
            if (mainForm.DesktopBounds.Top < wAS.Top)
                // current Form is outside top of primary screen's working[usable] area
                mainForm.Location = new Point(mainForm.DesktopBounds.Left, wAS.Top);
            if (mainForm.DesktopBounds.Bottom > wAS.Bottom)
                // current Form is outside Bottom of primary screen's working[usable] area
                mainForm.Location = new Point(mainForm.DesktopBounds.Left, wAS.Bottom - mainForm.DesktopBounds.Size.Height);
            if (mainForm.DesktopBounds.Left < wAS.Left)
                // current Form is outside Left of primary screen's working[usable] area
                mainForm.Location = new Point(wAS.Left, mainForm.DesktopBounds.Top);
            if (mainForm.DesktopBounds.Right > wAS.Right)
                // current Form is outside Right of primary screen's working[usable] area
                mainForm.Location = new Point(wAS.Right - mainForm.DesktopBounds.Size.Width, mainForm.DesktopBounds.Top);
            // Passing true runs the layout deferred by SuspendLayout.
            mainForm.ResumeLayout(true);
        }
        #endregion
    }
}
