/*
 * Asks which order kind to create. Each button sets IsZK, true for ZK and false for ZD, then
 * returns OK and closes.
 */
using System;
using System.Windows.Forms;

namespace GeneratorZD
{
    public partial class frmWybor : Form
    {
        /// <summary>
        /// Stays false if the dialog is closed without pressing either button.
        /// </summary>
        public bool IsZK;

        public frmWybor()
        {
            InitializeComponent();
        }

        void CmdZDClick(object sender, EventArgs e)
        {
            IsZK = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        void CmdZKClick(object sender, EventArgs e)
        {
            IsZK = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
