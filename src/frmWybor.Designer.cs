using System;
using System.Drawing;
using System.Windows.Forms;

namespace GeneratorZD {
    partial class frmWybor {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button cmdZK;
        private Label label1;
        private Button cmdZD;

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
            cmdZD = new Button();
            label1 = new Label();
            cmdZK = new Button();
            SuspendLayout();
            // 
            // cmdZD
            // 
            cmdZD.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(238)));
            cmdZD.Location = new Point(12, 36);
            cmdZD.Name = "cmdZD";
            cmdZD.Size = new Size(105, 56);
            cmdZD.TabIndex = 0;
            cmdZD.Text = "Zamówienie do dostawcy  ZD";
            cmdZD.UseVisualStyleBackColor = true;
            cmdZD.Click += new EventHandler(CmdZDClick);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(66, 9);
            label1.Name = "label1";
            label1.Size = new Size(137, 13);
            label1.TabIndex = 1;
            label1.Text = "Wybierz rodzaj zamówienia:";
            // 
            // cmdZK
            // 
            cmdZK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(238)));
            cmdZK.Location = new Point(167, 36);
            cmdZK.Name = "cmdZK";
            cmdZK.Size = new Size(105, 56);
            cmdZK.TabIndex = 2;
            cmdZK.Text = "Zamówienie od klienta ZK";
            cmdZK.UseVisualStyleBackColor = true;
            cmdZK.Click += new EventHandler(CmdZKClick);
            // 
            // frmWybor
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 103);
            Controls.Add(cmdZK);
            Controls.Add(label1);
            Controls.Add(cmdZD);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmWybor";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Wybór rodzaju zamówienia";
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
