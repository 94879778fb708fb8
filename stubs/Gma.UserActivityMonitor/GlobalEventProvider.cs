// Stand-in for the UserActivityMonitor global input hooks: raises its events from the program's own
// keyboard and mouse messages (an application message filter), not from system-wide hooks.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gma.UserActivityMonitor
{
    public class GlobalEventProvider : Component, IMessageFilter
    {
        const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_CHAR = 0x102, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105;
        const int WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202, WM_LBUTTONDBLCLK = 0x203;
        const int WM_RBUTTONDOWN = 0x204, WM_RBUTTONUP = 0x205, WM_RBUTTONDBLCLK = 0x206;

        public event MouseEventHandler MouseMove, MouseClick, MouseDown, MouseUp, MouseDoubleClick;
        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyDown, KeyUp;

        public GlobalEventProvider()
        {
            Application.AddMessageFilter(this);
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }

        public bool PreFilterMessage(ref Message m)
        {
            Keys key = (Keys)(int)m.WParam.ToInt64() | Control.ModifierKeys;
            switch (m.Msg)
            {
                case WM_KEYDOWN: case WM_SYSKEYDOWN: KeyDown?.Invoke(this, new KeyEventArgs(key)); break;
                case WM_KEYUP: case WM_SYSKEYUP: KeyUp?.Invoke(this, new KeyEventArgs(key)); break;
                case WM_CHAR: KeyPress?.Invoke(this, new KeyPressEventArgs((char)m.WParam.ToInt64())); break;
                case WM_MOUSEMOVE: MouseMove?.Invoke(this, Mouse(MouseButtons.None, 0)); break;
                case WM_LBUTTONDOWN: MouseDown?.Invoke(this, Mouse(MouseButtons.Left, 1)); break;
                case WM_RBUTTONDOWN: MouseDown?.Invoke(this, Mouse(MouseButtons.Right, 1)); break;
                case WM_LBUTTONUP: case WM_RBUTTONUP:
                    MouseEventArgs up = Mouse(m.Msg == WM_LBUTTONUP ? MouseButtons.Left : MouseButtons.Right, 1);
                    MouseUp?.Invoke(this, up);
                    MouseClick?.Invoke(this, up);
                    break;
                case WM_LBUTTONDBLCLK: case WM_RBUTTONDBLCLK:
                    MouseDoubleClick?.Invoke(this, Mouse(m.Msg == WM_LBUTTONDBLCLK ? MouseButtons.Left : MouseButtons.Right, 2));
                    break;
            }
            // A handler that sets Handled cannot stop a key here, because false always lets the
            // message go on to its window; in the hook library a handled key is kept from reaching
            // other programs.
            return false;
        }

        static MouseEventArgs Mouse(MouseButtons buttons, int clicks)
        {
            Point p = Control.MousePosition;
            return new MouseEventArgs(buttons, clicks, p.X, p.Y, 0);
        }
    }
}
