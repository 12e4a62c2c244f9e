/*
 * Declares the native calls MyVideo uses: capture window creation from avicap32 and user32's
 * SendMessage. SendMessage is overloaded so that lParam is either an integer or an ANSI string
 * passed as a pointer, as file names need.
 */
using System;
using System.Runtime.InteropServices;

namespace Caneraman
{
    //Video for Windows 的 API 声明 (avicap32.dll, user32.dll)
    public class VfwApi
    {
        [DllImport("avicap32.dll")]
        public static extern IntPtr capCreateCaptureWindowA(string lpszWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, IntPtr hWndParent, int nID);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, string lParam);
    }
}
