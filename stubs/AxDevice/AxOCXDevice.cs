// Stand-in for the ActiveX PIN-pad wrapper (AxDevice.AxOCXDevice, the form control around the
// pad's OCX). No pad is attached here: the control holds the card and amount it is given and
// reads no PIN and no key serial number.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxDevice
{
    public class AxOCXDevice : Control, ISupportInitialize
    {
        /// <summary>The OCX's saved state from the form's resources; kept, never read.</summary>
        public AxHost.State OcxState { get; set; }

        public string Card { get; set; } = "";
        public string Amount { get; set; } = "";

        public void Initialize()
        {
        }

        /// <summary>The encrypted PIN block the customer keyed; "" with no pad.</summary>
        public string GetPin()
        {
            return "";
        }

        public string GetKeySerialNumber()
        {
            return "";
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
