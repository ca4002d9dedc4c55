// Stand-in for MessageBoxManager, a third-party library that relabels the buttons of message
// boxes. Only the members the program calls.
using System;
using System.Windows.Forms;

namespace GaldeTra
{
    public static class MessageBoxManager
    {
        public static string OK = "OK";

        /// <summary>
        /// From now on, buttons reading "OK" on the open forms (the message box among them) read
        /// <see cref="OK"/>.
        /// </summary>
        public static void Register()
        {
            Application.Idle += Relabel;
        }

        public static void Unregister()
        {
            Application.Idle -= Relabel;
        }

        private static void Relabel(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                foreach (Control control in form.Controls)
                {
                    if (control is Button && control.Text == "OK")
                    {
                        control.Text = OK;
                    }
                }
            }
        }
    }
}
