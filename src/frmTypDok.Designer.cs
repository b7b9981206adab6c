using System;
using System.Drawing;
using System.Windows.Forms;

namespace GeneratorZD {
    partial class frmTypDok {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button cmdOdznacz;
        private Button cmdZaznacz;
        private CheckedListBox myListType;
        private Button cmdOK;
        private Button cmdCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
			
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        void InitializeComponent()
        {
            cmdCancel = new Button();
            cmdOK = new Button();
            myListType = new CheckedListBox();
            cmdZaznacz = new Button();
            cmdOdznacz = new Button();
            SuspendLayout();
            // 
            // cmdCancel
            // 
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(295, 41);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(83, 27);
            cmdCancel.TabIndex = 2;
            cmdCancel.Text = "&Anuluj";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.Click += new EventHandler(CmdCancelClick);
            // 
            // cmdOK
            // 
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Location = new Point(295, 8);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(83, 27);
            cmdOK.TabIndex = 1;
            cmdOK.Text = "&OK";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += new EventHandler(CmdOKClick);
            // 
            // myListType
            // 
            myListType.CheckOnClick = true;
            myListType.FormattingEnabled = true;
            myListType.Location = new Point(3, 8);
            myListType.Name = "myListType";
            myListType.Size = new Size(286, 244);
            myListType.TabIndex = 0;
            // 
            // cmdZaznacz
            // 
            cmdZaznacz.Location = new Point(295, 107);
            cmdZaznacz.Name = "cmdZaznacz";
            cmdZaznacz.Size = new Size(82, 40);
            cmdZaznacz.TabIndex = 3;
            cmdZaznacz.Text = "Zaznacz wszystkie";
            cmdZaznacz.UseVisualStyleBackColor = true;
            cmdZaznacz.Click += new EventHandler(CmdZaznaczClick);
            // 
            // cmdOdznacz
            // 
            cmdOdznacz.Location = new Point(295, 153);
            cmdOdznacz.Name = "cmdOdznacz";
            cmdOdznacz.Size = new Size(82, 38);
            cmdOdznacz.TabIndex = 4;
            cmdOdznacz.Text = "Odznacz wszystkie";
            cmdOdznacz.UseVisualStyleBackColor = true;
            cmdOdznacz.Click += new EventHandler(CmdOdznaczClick);
            // 
            // frmTypDok
            // 
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdCancel;
            ClientSize = new Size(384, 260);
            Controls.Add(cmdOdznacz);
            Controls.Add(cmdZaznacz);
            Controls.Add(myListType);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTypDok";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Typy dokumentów";
            Load += new EventHandler(FrmTypDokLoad);
            ResumeLayout(false);

        }
    }
}
