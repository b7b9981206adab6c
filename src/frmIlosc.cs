/*
 * A fixed-size dialog shows a read-only name and lets the user edit a quantity, which the caller
 * reads back through Ilosc. The constructor stores both values, and Load copies them into the text
 * boxes. OK parses the quantity text and sets DialogResult.OK, while Cancel leaves Ilosc as passed
 * in. ControlTools handles focus and key input for the quantity box.
 */
namespace GeneratorZD
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class frmIlosc : Form
    {
        private IContainer components;
        private string _nazwa;
        /// <summary>
        /// Only CmdOKClick replaces the constructor value, so after Cancel it still equals the
        /// value the caller passed in.
        /// </summary>
        public double Ilosc { get; private set; }

        protected override void Dispose(bool disposing)
        {
          if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            cmdCancel = new System.Windows.Forms.Button();
            cmdOK = new System.Windows.Forms.Button();
            txtNazwa = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            txtIlosc = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // cmdCancel
            // 
            cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cmdCancel.Location = new System.Drawing.Point(428, 42);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(83, 27);
            cmdCancel.TabIndex = 2;
            cmdCancel.Text = "&Anuluj";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.Click += new System.EventHandler(CmdCancelClick);
            // 
            // cmdOK
            // 
            cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            cmdOK.Location = new System.Drawing.Point(428, 9);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(83, 27);
            cmdOK.TabIndex = 1;
            cmdOK.Text = "&OK";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += new System.EventHandler(CmdOKClick);
            // 
            // txtNazwa
            // 
            txtNazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            txtNazwa.Location = new System.Drawing.Point(12, 13);
            txtNazwa.Name = "txtNazwa";
            txtNazwa.ReadOnly = true;
            txtNazwa.Size = new System.Drawing.Size(398, 20);
            txtNazwa.TabIndex = 3;
            txtNazwa.TabStop = false;
            txtNazwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(231, 42);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(32, 13);
            label1.TabIndex = 4;
            label1.Text = "Ilość:";
            // 
            // txtIlosc
            // 
            txtIlosc.Location = new System.Drawing.Point(269, 39);
            txtIlosc.MaxLength = 20;
            txtIlosc.Name = "txtIlosc";
            txtIlosc.Size = new System.Drawing.Size(141, 20);
            txtIlosc.TabIndex = 0;
            txtIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtIlosc.Leave += new System.EventHandler(TxtIloscLeave);
            txtIlosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtIloscKeyPress);
            txtIlosc.Enter += new System.EventHandler(TxtIloscEnter);
            // 
            // frmIlosc
            // 
            AcceptButton = cmdOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = cmdCancel;
            ClientSize = new System.Drawing.Size(523, 79);
            Controls.Add(txtIlosc);
            Controls.Add(label1);
            Controls.Add(txtNazwa);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmIlosc";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Podaj ilość do zamówienia";
            Load += new System.EventHandler(FrmIloscLoad);
            ResumeLayout(false);
            PerformLayout();

        }

        private Button cmdCancel;
        private Button cmdOK;
        private TextBox txtNazwa;
        private Label label1;
        private TextBox txtIlosc;


        public frmIlosc(string nazwa, double ilosc)
        {
          InitializeComponent();
            _nazwa = nazwa;
            Ilosc = ilosc;
        }

        private void FrmIloscLoad(object sender, EventArgs e)
        {
            txtNazwa.Text = _nazwa;
            // Shown with three decimals: 2.5 becomes "2.500", and 0 becomes "0.000".
            txtIlosc.Text = Ilosc.ToString("#0.000");
        }

        private void CmdOKClick(object sender, EventArgs e)
        {
            double tmp;
            // If the text does not parse under the current culture, Ilosc keeps the starting value.
            if (double.TryParse(txtIlosc.Text, out tmp))
                Ilosc = tmp;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CmdCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }


        private void TxtIloscEnter(object sender, EventArgs e)
        {
            ControlTools.TextBox_Enter(sender, e);
        }

        private void TxtIloscKeyPress(object sender, KeyPressEventArgs e)
        {
            ControlTools.Double_KeyPress(sender, e);
        }

        private void TxtIloscLeave(object sender, EventArgs e)
        {
            // Uses the same "#0.000" pattern as Load.
            ControlTools.Double_Leave(sender, e, "#0.000");
        }

    }
}
