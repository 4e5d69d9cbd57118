// Stand-in for PerPixelAlphaBlend, a layered window drawn through user32/gdi32 (UpdateLayeredWindow),
// which Mono on Linux lacks: a borderless form that shows the bitmap behind its owner.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PerPixelAlphaBlend
{
    public class PerPixelAlphaForm : Form
    {
        private const int WM_NCPAINT = 0x0085;
        private Form _owner;

        public PerPixelAlphaForm(Form owner)
        {
            _owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackgroundImageLayout = ImageLayout.None;
            _owner.Move += (sender, e) => Location = _owner.Location;
        }

        // 与 UpdateLayeredWindow 一样复制位图，调用方随后释放它
        public void SetBitmap(Bitmap bitmap)
        {
            Image old = BackgroundImage;
            BackgroundImage = new Bitmap(bitmap);
            if (old != null)
                old.Dispose();
            Size = bitmap.Size;
            Location = _owner.Location;
        }

        // 显示在主窗体之后
        public new void Show()
        {
            base.Show();
            _owner.BringToFront();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCPAINT)
                Refresh();
            base.WndProc(ref m);
        }
    }

    public static class Win32
    {
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            // The handle is looked up only among this process's forms and false comes back
            // otherwise, whereas user32's SetForegroundWindow also takes other processes' windows.
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null)
                return false;
            form.Activate();
            return true;
        }
    }
}
