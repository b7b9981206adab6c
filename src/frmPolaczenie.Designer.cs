using System;
using System.Drawing;
using System.Windows.Forms;

namespace GeneratorZD {
    partial class frmPolaczenie {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtSerwer;
        private CheckBox chkWindows;
        private Label label2;
        private TextBox txtUzytkownik;
        private Label label3;
        private TextBox txtHaslo;
        private Label label4;
        private ComboBox cmbBaza;
        private Label label5;
        private TextBox txtOperator;
        private Label label6;
        private TextBox txtOperatorHaslo;
        private Button cmdOK;
        private Button cmdCancel;
        private Button cmdTest;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            label1 = new Label();
            txtSerwer = new TextBox();
            chkWindows = new CheckBox();
            label2 = new Label();
            txtUzytkownik = new TextBox();
            label3 = new Label();
            txtHaslo = new TextBox();
            label4 = new Label();
            cmbBaza = new ComboBox();
            label5 = new Label();
            txtOperator = new TextBox();
            label6 = new Label();
            txtOperatorHaslo = new TextBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            cmdTest = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(9, 15);
            label1.Name = "label1";
            label1.TabIndex = 20;
            label1.Text = "Serwer:";
            // 
            // txtSerwer
            // 
            txtSerwer.Location = new Point(120, 12);
            txtSerwer.Name = "txtSerwer";
            txtSerwer.Size = new Size(220, 20);
            txtSerwer.TabIndex = 0;
            txtSerwer.Enter += new EventHandler(TextBox_Enter);
            // 
            // chkWindows
            // 
            chkWindows.AutoSize = true;
            chkWindows.Location = new Point(120, 38);
            chkWindows.Name = "chkWindows";
            chkWindows.TabIndex = 1;
            chkWindows.Text = "Autentykacja Windows";
            chkWindows.UseVisualStyleBackColor = true;
            chkWindows.CheckedChanged += new EventHandler(ChkWindowsCheckedChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(9, 67);
            label2.Name = "label2";
            label2.TabIndex = 22;
            label2.Text = "Użytkownik:";
            // 
            // txtUzytkownik
            // 
            txtUzytkownik.Location = new Point(120, 64);
            txtUzytkownik.Name = "txtUzytkownik";
            txtUzytkownik.Size = new Size(220, 20);
            txtUzytkownik.TabIndex = 2;
            txtUzytkownik.Enter += new EventHandler(TextBox_Enter);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(9, 93);
            label3.Name = "label3";
            label3.TabIndex = 23;
            label3.Text = "Hasło:";
            // 
            // txtHaslo
            // 
            txtHaslo.Location = new Point(120, 90);
            txtHaslo.Name = "txtHaslo";
            txtHaslo.Size = new Size(220, 20);
            txtHaslo.TabIndex = 3;
            txtHaslo.PasswordChar = '*';
            txtHaslo.Enter += new EventHandler(TextBox_Enter);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(9, 119);
            label4.Name = "label4";
            label4.TabIndex = 24;
            label4.Text = "Baza danych:";
            // 
            // cmbBaza
            // 
            cmbBaza.Location = new Point(120, 116);
            cmbBaza.Name = "cmbBaza";
            cmbBaza.Size = new Size(220, 20);
            cmbBaza.TabIndex = 4;
            cmbBaza.DropDown += new EventHandler(CmbBazaDropDown);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(9, 145);
            label5.Name = "label5";
            label5.TabIndex = 25;
            label5.Text = "Operator:";
            // 
            // txtOperator
            // 
            txtOperator.Location = new Point(120, 142);
            txtOperator.Name = "txtOperator";
            txtOperator.Size = new Size(220, 20);
            txtOperator.TabIndex = 5;
            txtOperator.Enter += new EventHandler(TextBox_Enter);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(9, 171);
            label6.Name = "label6";
            label6.TabIndex = 26;
            label6.Text = "Hasło operatora:";
            // 
            // txtOperatorHaslo
            // 
            txtOperatorHaslo.Location = new Point(120, 168);
            txtOperatorHaslo.Name = "txtOperatorHaslo";
            txtOperatorHaslo.Size = new Size(220, 20);
            txtOperatorHaslo.TabIndex = 6;
            txtOperatorHaslo.PasswordChar = '*';
            txtOperatorHaslo.Enter += new EventHandler(TextBox_Enter);
            // 
            // cmdOK
            // 
            cmdOK.Location = new Point(355, 10);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(83, 27);
            cmdOK.TabIndex = 7;
            cmdOK.Text = "&OK";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += new EventHandler(CmdOKClick);
            // 
            // cmdCancel
            // 
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(355, 43);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(83, 27);
            cmdCancel.TabIndex = 8;
            cmdCancel.Text = "&Anuluj";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.Click += new EventHandler(CmdCancelClick);
            // 
            // cmdTest
            // 
            cmdTest.Location = new Point(355, 90);
            cmdTest.Name = "cmdTest";
            cmdTest.Size = new Size(83, 27);
            cmdTest.TabIndex = 9;
            cmdTest.Text = "&Testuj";
            cmdTest.UseVisualStyleBackColor = true;
            cmdTest.Click += new EventHandler(CmdTestClick);
            // 
            // frmPolaczenie
            // 
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdCancel;
            ClientSize = new Size(450, 200);
            Controls.Add(label1);
            Controls.Add(txtSerwer);
            Controls.Add(chkWindows);
            Controls.Add(label2);
            Controls.Add(txtUzytkownik);
            Controls.Add(label3);
            Controls.Add(txtHaslo);
            Controls.Add(label4);
            Controls.Add(cmbBaza);
            Controls.Add(label5);
            Controls.Add(txtOperator);
            Controls.Add(label6);
            Controls.Add(txtOperatorHaslo);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            Controls.Add(cmdTest);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPolaczenie";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Ustawienia połączenia";
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
