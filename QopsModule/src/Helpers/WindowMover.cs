/*
 * Binds user32's SetWindowPos through P/Invoke to move, resize or reorder a window by handle.
 */
using System;
using System.Runtime.InteropServices;

namespace QopsModule.Helpers
{
    internal class WindowMover
    {
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int Y,
              int cx, int cy, int wFlags);
    }
}
