using System;
using System.Windows.Forms;

namespace DrateFen
{
    static class Program
    {
        /// <summary>
        /// Login runs the message loop: a cashier's login hides it and opens the opening balance or MDIPOS(0)
        /// itself; "ADMIN" closes it with Action "RXADMIN", which hosts the admin console in MDIPOS(1).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Login login = new Login();
            Application.Run(login);
            if (login.Action == "RXADMIN")
            {
                try
                {
                    Application.Run(new MDIPOS(1));
                }
                catch (ObjectDisposedException)
                {
                    // MDIPOS(1) closes itself in its Load once AdminSetup is done; Mono then goes on showing the disposed form.
                }
            }
        }
    }
}
