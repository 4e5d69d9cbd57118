// Stand-in for the user32 calls of AVI.API (SendMessage, COPYDATASTRUCT), which Mono on Linux lacks.
// SendMessage hands the message to the window of that handle in this process; the display's power
// (SC_MONITORPOWER) is a device, so switching it off is only reported on the console.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AVI
{
    public static class API
    {
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MONITORPOWER = 0xF170;

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        public static int SendMessage(int hWnd, int msg, int wParam, int lParam)
        {
            if (msg == WM_SYSCOMMAND && wParam == SC_MONITORPOWER)
            {
                Console.WriteLine("Safety Guard stand-in: monitor switched off");
                return 0;
            }
            Control window = Control.FromHandle(new IntPtr(hWnd));
            if (window == null)
                return 0;

            object[] message = { Message.Create(window.Handle, msg, new IntPtr(wParam), new IntPtr(lParam)) };
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, message);
            return ((Message)message[0]).Result.ToInt32();
        }
    }
}
