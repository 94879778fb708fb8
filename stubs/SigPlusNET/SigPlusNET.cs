// Stand-in for the Topaz SigPlusNET signature-pad control (namespace Topaz). No pad is attached
// here: the control draws as a blank box, the pen never goes down, no hot spot is touched and
// the signature has no points.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Topaz
{
    public class SigPlusNET : Control
    {
#pragma warning disable 67 // with no device attached the events are never raised
        public event EventHandler PenDown;
        public event EventHandler PenUp;
#pragma warning restore 67

        public void SetTabletState(int state) { }
        public void ClearTablet() { }
        public void SetLCDCaptureMode(int mode) { }
        public void LCDSetWindow(UInt16 x, UInt16 y, UInt16 width, UInt16 height) { }
        public void SetSigWindow(Int16 coords, Int16 x, Int16 y, Int16 width, Int16 height) { }
        public void LCDRefresh(Byte mode, UInt16 x, UInt16 y, UInt16 width, UInt16 height) { }
        public void SetTranslateBitmapEnable(bool enable) { }
        public void KeyPadAddHotSpot(Int16 key, Int16 coords, Int16 x, Int16 y, Int16 width, Int16 height) { }
        public void KeyPadClearHotSpotList() { }
        public void LCDSendGraphic(Int16 destination, Byte mode, int x, int y, Bitmap bitmap) { }
        public void LCDWriteString(Int16 destination, int mode, Int32 x, Int16 y, Font font, string text) { }
        public void LCDClear() { }
        public void ClearSigWindow(Int16 inside) { }
        public void SetEncryptionMode(int mode) { }
        public void AutoKeyStart() { }
        public void AutoKeyFinish() { }

        /// <summary>How often the pen touched the hot spot since the last clear; never here.</summary>
        public int KeyPadQueryHotSpot(Int16 key)
        {
            return 0;
        }

        public int NumberOfTabletPoints()
        {
            return 0;
        }
    }
}
