using System;
using System.Drawing;
using System.Windows.Forms;

namespace GeneratorZD {
    partial class frmRegulyFData {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtNazwa;
        private Label label2;
        private TextBox txtFormula;
        private Label label3;
        private ListBox lstSkroty;
        private Button cmdOK;
        private Button cmdCancel;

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
            txtNazwa = new TextBox();
            label2 = new Label();
            txtFormula = new TextBox();
            label3 = new Label();
            lstSkroty = new ListBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(9, 12);
            label1.Name = "label1";
            label1.Size = new Size(43, 13);
            label1.TabIndex = 4;
            label1.Text = "Nazwa:";
            // 
            // txtNazwa
            // 
            txtNazwa.Location = new Point(70, 9);
            txtNazwa.MaxLength = 50;
            txtNazwa.Name = "txtNazwa";
            txtNazwa.Size = new Size(330, 20);
            txtNazwa.TabIndex = 0;
            txtNazwa.Enter += new EventHandler(TextBox_Enter);
            txtNazwa.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(9, 41);
            label2.Name = "label2";
            label2.Size = new Size(47, 13);
            label2.TabIndex = 5;
            label2.Text = "Formuła:";
            // 
            // txtFormula
            // 
            txtFormula.Location = new Point(70, 38);
            txtFormula.MaxLength = 255;
            txtFormula.Multiline = true;
            txtFormula.Name = "txtFormula";
            txtFormula.ScrollBars = ScrollBars.Vertical;
            txtFormula.Size = new Size(330, 80);
            txtFormula.TabIndex = 1;
            txtFormula.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(9, 127);
            label3.Name = "label3";
            label3.Size = new Size(80, 13);
            label3.TabIndex = 6;
            label3.Text = "Skróty kolumn:";
            // 
            // lstSkroty
            // 
            lstSkroty.FormattingEnabled = true;
            lstSkroty.Location = new Point(12, 145);
            lstSkroty.Name = "lstSkroty";
            lstSkroty.Size = new Size(388, 160);
            lstSkroty.TabIndex = 7;
            lstSkroty.TabStop = false;
            // 
            // cmdOK
            // 
            cmdOK.Location = new Point(412, 8);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(83, 27);
            cmdOK.TabIndex = 2;
            cmdOK.Text = "&OK";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += new EventHandler(CmdOKClick);
            // 
            // cmdCancel
            // 
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(412, 41);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(83, 27);
            cmdCancel.TabIndex = 3;
            cmdCancel.Text = "&Anuluj";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.Click += new EventHandler(CmdCancelClick);
            // 
            // frmRegulyFData
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdCancel;
            ClientSize = new Size(507, 316);
            Controls.Add(lstSkroty);
            Controls.Add(label3);
            Controls.Add(txtFormula);
            Controls.Add(label2);
            Controls.Add(txtNazwa);
            Controls.Add(label1);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRegulyFData";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Reguła filtrująca";
            Load += new EventHandler(FrmRegulyFDataLoad);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
