/*
 * Raises a top-level window of a hosted WinForms control in the window z-order. The code walks the
 * parent handle chain and moves the third ancestor to the top without moving or resizing it. Any
 * exception is ignored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace InterDtmShared.UI2
{
    internal class ZOrderPatcherForABBFreelance
    {
        /// ---------------------------------------------------------------------
        /// <summary>
        /// Lößt ein Problem beim arbeiten mit ABB Freelance. Wird vermutlich auch
        /// nur für die Freelance UI2 Version (MESSENGER.OCX) benötigt
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetParent(IntPtr hWnd);

        /// <summary>
        /// The return value is not checked by Run.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint flags);


        /// <summary>
        /// Reading Handle creates the control's window handle if it does not exist yet.
        /// </summary>
        public void Run(UserControl controlToPatch)
        {
            try
            {
                // The list ends with the IntPtr.Zero returned when no parent is left. For
                // control→A→B→C it holds [control, A, B, C, 0].
                List<IntPtr> windows = new List<IntPtr>();
                IntPtr window = controlToPatch.Handle;
                windows.Add(window);
                while (window != IntPtr.Zero)
                {
                    window = GetParent(window);
                    windows.Add(window);
                }
                // Index 3 is the third ancestor, C in that example. With a shorter chain,
                // control→A→B, index 3 is the trailing zero and is skipped.
                if (windows.Count > 3)
                {
                    IntPtr hWnd = windows[3];
                    if (hWnd != IntPtr.Zero)
                    {
                        uint SWP_NOMOVE = 0x0002;
                        uint SWP_NOSIZE = 0x0001;
                        uint flags = SWP_NOSIZE | SWP_NOMOVE;

                        // An hWndInsertAfter of zero is HWND_TOP, and SWP_NOSIZE|SWP_NOMOVE keep
                        // the position and size.
                        SetWindowPos(hWnd, IntPtr.Zero, 0, 0, 0, 0, flags);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
