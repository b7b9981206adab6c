using System;
using System.Drawing;
using System.Windows.Forms;

namespace GeneratorZD {
    partial class frmParametry {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox grpTowary;
        private CheckBox chkTowar;
        private CheckBox chkUsluga;
        private CheckBox chkOpakowanie;
        private CheckBox chkKomplet;
        private Label label1;
        private ComboBox cmbTypCeny;
        private GroupBox grpZK;
        private CheckBox chkKontrahentZK;
        private Label label2;
        private TextBox txtKontrahentId;
        private Label label3;
        private ComboBox cmbJednMiary;
        private Label label4;
        private TextBox txtIdKategorii;
        private Label label5;
        private TextBox txtIdFlagi;
        private GroupBox grpKolumny;
        private CheckedListBox clbKolumny;
        private Button cmdKolumnaWGore;
        private Button cmdKolumnaWDol;
        private Label label6;
        private ComboBox cmbTypKolumny;
        private GroupBox grpDefinicje;
        private ListBox lstEksport;
        private Button cmdEksportDodaj;
        private Button cmdEksportUsun;
        private GroupBox grpEksport;
        private Label label7;
        private TextBox txtEksportNazwa;
        private Label label8;
        private ComboBox cmbEksportTyp;
        private CheckBox chkEksportNaglowki;
        private CheckedListBox clbEksportKolumny;
        private Button cmdEksportWGore;
        private Button cmdEksportWDol;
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
            grpTowary = new GroupBox();
            chkTowar = new CheckBox();
            chkUsluga = new CheckBox();
            chkOpakowanie = new CheckBox();
            chkKomplet = new CheckBox();
            label1 = new Label();
            cmbTypCeny = new ComboBox();
            grpZK = new GroupBox();
            chkKontrahentZK = new CheckBox();
            label2 = new Label();
            txtKontrahentId = new TextBox();
            label3 = new Label();
            cmbJednMiary = new ComboBox();
            label4 = new Label();
            txtIdKategorii = new TextBox();
            label5 = new Label();
            txtIdFlagi = new TextBox();
            grpKolumny = new GroupBox();
            clbKolumny = new CheckedListBox();
            cmdKolumnaWGore = new Button();
            cmdKolumnaWDol = new Button();
            label6 = new Label();
            cmbTypKolumny = new ComboBox();
            grpDefinicje = new GroupBox();
            lstEksport = new ListBox();
            cmdEksportDodaj = new Button();
            cmdEksportUsun = new Button();
            grpEksport = new GroupBox();
            label7 = new Label();
            txtEksportNazwa = new TextBox();
            label8 = new Label();
            cmbEksportTyp = new ComboBox();
            chkEksportNaglowki = new CheckBox();
            clbEksportKolumny = new CheckedListBox();
            cmdEksportWGore = new Button();
            cmdEksportWDol = new Button();
            cmdOK = new Button();
            cmdCancel = new Button();
            grpTowary.SuspendLayout();
            grpZK.SuspendLayout();
            grpKolumny.SuspendLayout();
            grpDefinicje.SuspendLayout();
            grpEksport.SuspendLayout();
            SuspendLayout();
            // 
            // grpTowary
            // 
            grpTowary.Controls.Add(chkTowar);
            grpTowary.Controls.Add(chkUsluga);
            grpTowary.Controls.Add(chkOpakowanie);
            grpTowary.Controls.Add(chkKomplet);
            grpTowary.Location = new Point(12, 12);
            grpTowary.Name = "grpTowary";
            grpTowary.Size = new Size(200, 118);
            grpTowary.TabIndex = 0;
            grpTowary.Text = "Rodzaje towarów";
            // 
            // chkTowar
            // 
            chkTowar.AutoSize = true;
            chkTowar.Location = new Point(10, 20);
            chkTowar.Name = "chkTowar";
            chkTowar.TabIndex = 0;
            chkTowar.Text = "Towary";
            chkTowar.UseVisualStyleBackColor = true;
            // 
            // chkUsluga
            // 
            chkUsluga.AutoSize = true;
            chkUsluga.Location = new Point(10, 43);
            chkUsluga.Name = "chkUsluga";
            chkUsluga.TabIndex = 1;
            chkUsluga.Text = "Usługi";
            chkUsluga.UseVisualStyleBackColor = true;
            // 
            // chkOpakowanie
            // 
            chkOpakowanie.AutoSize = true;
            chkOpakowanie.Location = new Point(10, 66);
            chkOpakowanie.Name = "chkOpakowanie";
            chkOpakowanie.TabIndex = 2;
            chkOpakowanie.Text = "Opakowania";
            chkOpakowanie.UseVisualStyleBackColor = true;
            // 
            // chkKomplet
            // 
            chkKomplet.AutoSize = true;
            chkKomplet.Location = new Point(10, 89);
            chkKomplet.Name = "chkKomplet";
            chkKomplet.TabIndex = 3;
            chkKomplet.Text = "Komplety";
            chkKomplet.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 143);
            label1.Name = "label1";
            label1.TabIndex = 1;
            label1.Text = "Typ ceny:";
            // 
            // cmbTypCeny
            // 
            cmbTypCeny.Location = new Point(100, 140);
            cmbTypCeny.Name = "cmbTypCeny";
            cmbTypCeny.Size = new Size(112, 21);
            cmbTypCeny.TabIndex = 2;
            cmbTypCeny.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // grpZK
            // 
            grpZK.Controls.Add(chkKontrahentZK);
            grpZK.Controls.Add(label2);
            grpZK.Controls.Add(txtKontrahentId);
            grpZK.Controls.Add(label3);
            grpZK.Controls.Add(cmbJednMiary);
            grpZK.Controls.Add(label4);
            grpZK.Controls.Add(txtIdKategorii);
            grpZK.Controls.Add(label5);
            grpZK.Controls.Add(txtIdFlagi);
            grpZK.Location = new Point(12, 170);
            grpZK.Name = "grpZK";
            grpZK.Size = new Size(200, 162);
            grpZK.TabIndex = 3;
            grpZK.Text = "Zamówienie od klienta (ZK)";
            // 
            // chkKontrahentZK
            // 
            chkKontrahentZK.AutoSize = true;
            chkKontrahentZK.Location = new Point(10, 20);
            chkKontrahentZK.Name = "chkKontrahentZK";
            chkKontrahentZK.TabIndex = 0;
            chkKontrahentZK.Text = "Kontrahent na ZK";
            chkKontrahentZK.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(10, 49);
            label2.Name = "label2";
            label2.TabIndex = 1;
            label2.Text = "Id kontrahenta:";
            // 
            // txtKontrahentId
            // 
            txtKontrahentId.Location = new Point(100, 46);
            txtKontrahentId.Name = "txtKontrahentId";
            txtKontrahentId.Size = new Size(90, 20);
            txtKontrahentId.TabIndex = 2;
            txtKontrahentId.Enter += new EventHandler(TextBox_Enter);
            txtKontrahentId.KeyPress += new KeyPressEventHandler(Long_KeyPress);
            txtKontrahentId.Leave += new EventHandler(Long_Leave);
            txtKontrahentId.TextAlign = HorizontalAlignment.Right;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(10, 76);
            label3.Name = "label3";
            label3.TabIndex = 3;
            label3.Text = "Jednostka miary:";
            // 
            // cmbJednMiary
            // 
            cmbJednMiary.Location = new Point(100, 73);
            cmbJednMiary.Name = "cmbJednMiary";
            cmbJednMiary.Size = new Size(90, 21);
            cmbJednMiary.TabIndex = 4;
            cmbJednMiary.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(10, 103);
            label4.Name = "label4";
            label4.TabIndex = 5;
            label4.Text = "Id kategorii:";
            // 
            // txtIdKategorii
            // 
            txtIdKategorii.Location = new Point(100, 100);
            txtIdKategorii.Name = "txtIdKategorii";
            txtIdKategorii.Size = new Size(90, 20);
            txtIdKategorii.TabIndex = 6;
            txtIdKategorii.Enter += new EventHandler(TextBox_Enter);
            txtIdKategorii.KeyPress += new KeyPressEventHandler(Long_KeyPress);
            txtIdKategorii.Leave += new EventHandler(Long_Leave);
            txtIdKategorii.TextAlign = HorizontalAlignment.Right;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(10, 130);
            label5.Name = "label5";
            label5.TabIndex = 7;
            label5.Text = "Id flagi:";
            // 
            // txtIdFlagi
            // 
            txtIdFlagi.Location = new Point(100, 127);
            txtIdFlagi.Name = "txtIdFlagi";
            txtIdFlagi.Size = new Size(90, 20);
            txtIdFlagi.TabIndex = 8;
            txtIdFlagi.Enter += new EventHandler(TextBox_Enter);
            txtIdFlagi.KeyPress += new KeyPressEventHandler(Long_KeyPress);
            txtIdFlagi.Leave += new EventHandler(Long_Leave);
            txtIdFlagi.TextAlign = HorizontalAlignment.Right;
            // 
            // grpKolumny
            // 
            grpKolumny.Controls.Add(clbKolumny);
            grpKolumny.Controls.Add(cmdKolumnaWGore);
            grpKolumny.Controls.Add(cmdKolumnaWDol);
            grpKolumny.Controls.Add(label6);
            grpKolumny.Controls.Add(cmbTypKolumny);
            grpKolumny.Location = new Point(220, 12);
            grpKolumny.Name = "grpKolumny";
            grpKolumny.Size = new Size(260, 320);
            grpKolumny.TabIndex = 4;
            grpKolumny.Text = "Kolumny";
            // 
            // clbKolumny
            // 
            clbKolumny.Location = new Point(10, 20);
            clbKolumny.Name = "clbKolumny";
            clbKolumny.Size = new Size(160, 289);
            clbKolumny.TabIndex = 0;
            clbKolumny.FormattingEnabled = true;
            clbKolumny.ItemCheck += new ItemCheckEventHandler(ClbKolumnyItemCheck);
            clbKolumny.SelectedIndexChanged += new EventHandler(ClbKolumnySelectedIndexChanged);
            // 
            // cmdKolumnaWGore
            // 
            cmdKolumnaWGore.Location = new Point(176, 20);
            cmdKolumnaWGore.Name = "cmdKolumnaWGore";
            cmdKolumnaWGore.Size = new Size(75, 27);
            cmdKolumnaWGore.TabIndex = 1;
            cmdKolumnaWGore.Text = "W górę";
            cmdKolumnaWGore.UseVisualStyleBackColor = true;
            cmdKolumnaWGore.Click += new EventHandler(CmdKolumnaWGoreClick);
            // 
            // cmdKolumnaWDol
            // 
            cmdKolumnaWDol.Location = new Point(176, 53);
            cmdKolumnaWDol.Name = "cmdKolumnaWDol";
            cmdKolumnaWDol.Size = new Size(75, 27);
            cmdKolumnaWDol.TabIndex = 2;
            cmdKolumnaWDol.Text = "W dół";
            cmdKolumnaWDol.UseVisualStyleBackColor = true;
            cmdKolumnaWDol.Click += new EventHandler(CmdKolumnaWDolClick);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(176, 95);
            label6.Name = "label6";
            label6.TabIndex = 3;
            label6.Text = "Typ:";
            // 
            // cmbTypKolumny
            // 
            cmbTypKolumny.Location = new Point(176, 111);
            cmbTypKolumny.Name = "cmbTypKolumny";
            cmbTypKolumny.Size = new Size(75, 21);
            cmbTypKolumny.TabIndex = 4;
            cmbTypKolumny.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTypKolumny.Enabled = false;
            cmbTypKolumny.SelectedIndexChanged += new EventHandler(CmbTypKolumnySelectedIndexChanged);
            // 
            // grpDefinicje
            // 
            grpDefinicje.Controls.Add(lstEksport);
            grpDefinicje.Controls.Add(cmdEksportDodaj);
            grpDefinicje.Controls.Add(cmdEksportUsun);
            grpDefinicje.Controls.Add(grpEksport);
            grpDefinicje.Location = new Point(488, 12);
            grpDefinicje.Name = "grpDefinicje";
            grpDefinicje.Size = new Size(370, 320);
            grpDefinicje.TabIndex = 5;
            grpDefinicje.Text = "Definicje eksportu";
            // 
            // lstEksport
            // 
            lstEksport.Location = new Point(10, 20);
            lstEksport.Name = "lstEksport";
            lstEksport.Size = new Size(130, 251);
            lstEksport.TabIndex = 0;
            lstEksport.FormattingEnabled = true;
            lstEksport.SelectedIndexChanged += new EventHandler(LstEksportSelectedIndexChanged);
            // 
            // cmdEksportDodaj
            // 
            cmdEksportDodaj.Location = new Point(10, 282);
            cmdEksportDodaj.Name = "cmdEksportDodaj";
            cmdEksportDodaj.Size = new Size(62, 27);
            cmdEksportDodaj.TabIndex = 1;
            cmdEksportDodaj.Text = "Dodaj";
            cmdEksportDodaj.UseVisualStyleBackColor = true;
            cmdEksportDodaj.Click += new EventHandler(CmdEksportDodajClick);
            // 
            // cmdEksportUsun
            // 
            cmdEksportUsun.Location = new Point(78, 282);
            cmdEksportUsun.Name = "cmdEksportUsun";
            cmdEksportUsun.Size = new Size(62, 27);
            cmdEksportUsun.TabIndex = 2;
            cmdEksportUsun.Text = "Usuń";
            cmdEksportUsun.UseVisualStyleBackColor = true;
            cmdEksportUsun.Click += new EventHandler(CmdEksportUsunClick);
            // 
            // grpEksport
            // 
            grpEksport.Controls.Add(label7);
            grpEksport.Controls.Add(txtEksportNazwa);
            grpEksport.Controls.Add(label8);
            grpEksport.Controls.Add(cmbEksportTyp);
            grpEksport.Controls.Add(chkEksportNaglowki);
            grpEksport.Controls.Add(clbEksportKolumny);
            grpEksport.Controls.Add(cmdEksportWGore);
            grpEksport.Controls.Add(cmdEksportWDol);
            grpEksport.Location = new Point(148, 14);
            grpEksport.Name = "grpEksport";
            grpEksport.Size = new Size(214, 298);
            grpEksport.TabIndex = 3;
            grpEksport.Text = "Definicja";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(8, 22);
            label7.Name = "label7";
            label7.TabIndex = 0;
            label7.Text = "Nazwa:";
            // 
            // txtEksportNazwa
            // 
            txtEksportNazwa.Location = new Point(60, 19);
            txtEksportNazwa.Name = "txtEksportNazwa";
            txtEksportNazwa.Size = new Size(146, 20);
            txtEksportNazwa.TabIndex = 1;
            txtEksportNazwa.MaxLength = 50;
            txtEksportNazwa.Enter += new EventHandler(TextBox_Enter);
            txtEksportNazwa.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(8, 49);
            label8.Name = "label8";
            label8.TabIndex = 2;
            label8.Text = "Format:";
            // 
            // cmbEksportTyp
            // 
            cmbEksportTyp.Location = new Point(60, 46);
            cmbEksportTyp.Name = "cmbEksportTyp";
            cmbEksportTyp.Size = new Size(70, 21);
            cmbEksportTyp.TabIndex = 3;
            cmbEksportTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // chkEksportNaglowki
            // 
            chkEksportNaglowki.AutoSize = true;
            chkEksportNaglowki.Location = new Point(8, 73);
            chkEksportNaglowki.Name = "chkEksportNaglowki";
            chkEksportNaglowki.TabIndex = 4;
            chkEksportNaglowki.Text = "Nagłówki kolumn";
            chkEksportNaglowki.UseVisualStyleBackColor = true;
            // 
            // clbEksportKolumny
            // 
            clbEksportKolumny.Location = new Point(8, 97);
            clbEksportKolumny.Name = "clbEksportKolumny";
            clbEksportKolumny.Size = new Size(130, 194);
            clbEksportKolumny.TabIndex = 5;
            clbEksportKolumny.FormattingEnabled = true;
            // 
            // cmdEksportWGore
            // 
            cmdEksportWGore.Location = new Point(142, 97);
            cmdEksportWGore.Name = "cmdEksportWGore";
            cmdEksportWGore.Size = new Size(64, 27);
            cmdEksportWGore.TabIndex = 6;
            cmdEksportWGore.Text = "W górę";
            cmdEksportWGore.UseVisualStyleBackColor = true;
            cmdEksportWGore.Click += new EventHandler(CmdEksportWGoreClick);
            // 
            // cmdEksportWDol
            // 
            cmdEksportWDol.Location = new Point(142, 130);
            cmdEksportWDol.Name = "cmdEksportWDol";
            cmdEksportWDol.Size = new Size(64, 27);
            cmdEksportWDol.TabIndex = 7;
            cmdEksportWDol.Text = "W dół";
            cmdEksportWDol.UseVisualStyleBackColor = true;
            cmdEksportWDol.Click += new EventHandler(CmdEksportWDolClick);
            // 
            // cmdOK
            // 
            cmdOK.Location = new Point(682, 342);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(83, 27);
            cmdOK.TabIndex = 6;
            cmdOK.Text = "&OK";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += new EventHandler(CmdOKClick);
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new Point(775, 342);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(83, 27);
            cmdCancel.TabIndex = 7;
            cmdCancel.Text = "&Anuluj";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Click += new EventHandler(CmdCancelClick);
            // 
            // frmParametry
            // 
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdCancel;
            ClientSize = new Size(870, 380);
            Controls.Add(grpTowary);
            Controls.Add(label1);
            Controls.Add(cmbTypCeny);
            Controls.Add(grpZK);
            Controls.Add(grpKolumny);
            Controls.Add(grpDefinicje);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmParametry";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Parametry";
            grpTowary.ResumeLayout(false);
            grpTowary.PerformLayout();
            grpZK.ResumeLayout(false);
            grpZK.PerformLayout();
            grpKolumny.ResumeLayout(false);
            grpKolumny.PerformLayout();
            grpDefinicje.ResumeLayout(false);
            grpDefinicje.PerformLayout();
            grpEksport.ResumeLayout(false);
            grpEksport.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
