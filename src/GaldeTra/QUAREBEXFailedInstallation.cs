using System;
using System.Windows.Forms;

namespace GaldeTra
{
    /// <summary>
    /// Last screen of the setup. Home and the terms screen are only hidden, so closing this
    /// screen, by Finish or its close box, ends the program.
    /// </summary>
    public partial class QUAREBEXFailedInstallation : Form
    {
        public QUAREBEXFailedInstallation()
        {
            InitializeComponent();
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void QUAREBEXFailedInstallation_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
