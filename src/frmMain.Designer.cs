using System;
using System.Drawing;
using System.Windows.Forms;

namespace GeneratorZD {
    partial class frmMain {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnLista;
        private ToolStripMenuItem mnRefresh;
        private ToolStripMenuItem mnFilter;
        private ToolStripMenuItem mnRegulyF;
        private ToolStripMenuItem mnParametry;
        private ToolStripMenuItem mnEksport;
        private ToolStripSeparator mnSep1;
        private ToolStripMenuItem mnClose;
        private ToolStripMenuItem mnOkresy;
        private ToolStripMenuItem mnMiesiac;
        private ToolStripMenuItem mnOkres;
        private ToolStripMenuItem mnTypDok;
        private ToolStripMenuItem mnZamowienia;
        private ToolStripMenuItem mnGeneruj;
        private ToolStripButton tcmdGeneruj;
        private ToolStrip toolStrip1;
        private ToolStripButton tcmdRefresh;
        private ToolStripButton tcmdFilter;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel tlblRegula;
        private ToolStripComboBox cmbRegula;
        private DataGridView dgvLista;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblOkres;
        private ToolStripStatusLabel lblFiltr;
        private ToolStripStatusLabel lblIlosc;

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
            menuStrip1 = new MenuStrip();
            mnLista = new ToolStripMenuItem();
            mnRefresh = new ToolStripMenuItem();
            mnFilter = new ToolStripMenuItem();
            mnRegulyF = new ToolStripMenuItem();
            mnParametry = new ToolStripMenuItem();
            mnEksport = new ToolStripMenuItem();
            mnSep1 = new ToolStripSeparator();
            mnClose = new ToolStripMenuItem();
            mnOkresy = new ToolStripMenuItem();
            mnMiesiac = new ToolStripMenuItem();
            mnOkres = new ToolStripMenuItem();
            mnTypDok = new ToolStripMenuItem();
            mnZamowienia = new ToolStripMenuItem();
            mnGeneruj = new ToolStripMenuItem();
            tcmdGeneruj = new ToolStripButton();
            toolStrip1 = new ToolStrip();
            tcmdRefresh = new ToolStripButton();
            tcmdFilter = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tlblRegula = new ToolStripLabel();
            cmbRegula = new ToolStripComboBox();
            dgvLista = new DataGridView();
            statusStrip1 = new StatusStrip();
            lblOkres = new ToolStripStatusLabel();
            lblFiltr = new ToolStripStatusLabel();
            lblIlosc = new ToolStripStatusLabel();
            menuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvLista)).BeginInit();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] {
            mnLista,
            mnOkresy,
            mnZamowienia});
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(900, 24);
            menuStrip1.TabIndex = 0;
            // 
            // mnLista
            // 
            mnLista.DropDownItems.AddRange(new ToolStripItem[] {
            mnRefresh,
            mnFilter,
            mnRegulyF,
            mnParametry,
            mnEksport,
            mnSep1,
            mnClose});
            mnLista.Name = "mnLista";
            mnLista.Text = "&Lista";
            // 
            // mnRefresh
            // 
            mnRefresh.Name = "mnRefresh";
            mnRefresh.ShortcutKeys = Keys.F5;
            mnRefresh.Text = "&Odśwież";
            mnRefresh.Click += new EventHandler(MnRefreshClick);
            // 
            // mnFilter
            // 
            mnFilter.Name = "mnFilter";
            mnFilter.ShortcutKeys = ((Keys)((Keys.Control | Keys.F)));
            mnFilter.Text = "&Filtr...";
            mnFilter.Click += new EventHandler(MnFilterClick);
            // 
            // mnRegulyF
            // 
            mnRegulyF.Name = "mnRegulyF";
            mnRegulyF.Text = "&Reguły filtrujące...";
            mnRegulyF.Click += new EventHandler(MnRegulyFClick);
            // 
            // mnParametry
            // 
            mnParametry.Name = "mnParametry";
            mnParametry.Text = "&Parametry...";
            mnParametry.Click += new EventHandler(MnParametryClick);
            // 
            // mnEksport
            // 
            mnEksport.Name = "mnEksport";
            mnEksport.Text = "&Eksport";
            // 
            // mnSep1
            // 
            mnSep1.Name = "mnSep1";
            // 
            // mnClose
            // 
            mnClose.Name = "mnClose";
            mnClose.ShortcutKeys = ((Keys)((Keys.Alt | Keys.F4)));
            mnClose.Text = "&Zamknij";
            mnClose.Click += new EventHandler(MnCloseClick);
            // 
            // mnOkresy
            // 
            mnOkresy.DropDownItems.AddRange(new ToolStripItem[] {
            mnMiesiac,
            mnOkres,
            mnTypDok});
            mnOkresy.Name = "mnOkresy";
            mnOkresy.Text = "&Okres";
            // 
            // mnMiesiac
            // 
            mnMiesiac.Name = "mnMiesiac";
            mnMiesiac.Text = "Dowolny &miesiąc...";
            mnMiesiac.Click += new EventHandler(MnMiesiacClick);
            // 
            // mnOkres
            // 
            mnOkres.Name = "mnOkres";
            mnOkres.Text = "Dowolny &okres...";
            mnOkres.Click += new EventHandler(MnOkresClick);
            // 
            // mnTypDok
            // 
            mnTypDok.Name = "mnTypDok";
            mnTypDok.Text = "&Typy dokumentów...";
            mnTypDok.Click += new EventHandler(MnTypDokClick);
            // 
            // mnZamowienia
            // 
            mnZamowienia.DropDownItems.AddRange(new ToolStripItem[] {
            mnGeneruj});
            mnZamowienia.Name = "mnZamowienia";
            mnZamowienia.Text = "&Zamówienia";
            // 
            // mnGeneruj
            // 
            mnGeneruj.Name = "mnGeneruj";
            mnGeneruj.ShortcutKeys = ((Keys)((Keys.Control | Keys.G)));
            mnGeneruj.Text = "&Generuj zamówienia...";
            mnGeneruj.Click += new EventHandler(MnGenerujClick);
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            tcmdRefresh,
            tcmdFilter,
            tcmdGeneruj,
            toolStripSeparator1,
            tlblRegula,
            cmbRegula});
            toolStrip1.Location = new Point(0, 24);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(900, 25);
            toolStrip1.TabIndex = 1;
            // 
            // tcmdRefresh
            // 
            tcmdRefresh.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tcmdRefresh.Name = "tcmdRefresh";
            tcmdRefresh.Text = "Odśwież";
            tcmdRefresh.ToolTipText = "Odczytanie listy na nowo (F5)";
            tcmdRefresh.Click += new EventHandler(MnRefreshClick);
            // 
            // tcmdFilter
            // 
            tcmdFilter.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tcmdFilter.Name = "tcmdFilter";
            tcmdFilter.Text = "Filtr";
            tcmdFilter.ToolTipText = "Filtrowanie listy";
            tcmdFilter.Click += new EventHandler(MnFilterClick);
            // 
            // tcmdGeneruj
            // 
            tcmdGeneruj.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tcmdGeneruj.Name = "tcmdGeneruj";
            tcmdGeneruj.Text = "Generuj zamówienia";
            tcmdGeneruj.ToolTipText = "Utworzenie zamówień z ilości do zamówienia";
            tcmdGeneruj.Click += new EventHandler(MnGenerujClick);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tlblRegula
            // 
            tlblRegula.Name = "tlblRegula";
            tlblRegula.Text = "Reguła:";
            // 
            // cmbRegula
            // 
            cmbRegula.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRegula.Name = "cmbRegula";
            cmbRegula.Size = new Size(200, 25);
            cmbRegula.SelectedIndexChanged += new EventHandler(CmbRegulaSelectedIndexChanged);
            // 
            // dgvLista
            // 
            dgvLista.AllowUserToAddRows = false;
            dgvLista.AllowUserToDeleteRows = false;
            dgvLista.AutoGenerateColumns = false;
            dgvLista.BackgroundColor = SystemColors.Control;
            dgvLista.Dock = DockStyle.Fill;
            dgvLista.Location = new Point(0, 49);
            dgvLista.MultiSelect = false;
            dgvLista.Name = "dgvLista";
            dgvLista.ReadOnly = true;
            dgvLista.RowHeadersVisible = false;
            dgvLista.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvLista.Size = new Size(900, 429);
            dgvLista.TabIndex = 2;
            dgvLista.CellDoubleClick += new DataGridViewCellEventHandler(DgvListaCellDoubleClick);
            dgvLista.KeyDown += new KeyEventHandler(DgvListaKeyDown);
            dgvLista.CellFormatting += new DataGridViewCellFormattingEventHandler(DgvListaCellFormatting);
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            lblOkres,
            lblFiltr,
            lblIlosc});
            statusStrip1.Location = new Point(0, 478);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(900, 22);
            statusStrip1.TabIndex = 3;
            // 
            // lblOkres
            // 
            lblOkres.Name = "lblOkres";
            // 
            // lblFiltr
            // 
            lblFiltr.Name = "lblFiltr";
            // 
            // lblIlosc
            // 
            lblIlosc.Name = "lblIlosc";
            // 
            // frmMain
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(900, 500);
            Controls.Add(dgvLista);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            KeyPreview = true;
            MainMenuStrip = menuStrip1;
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Generator zamówień";
            Load += new EventHandler(FrmMainLoad);
            FormClosed += new FormClosedEventHandler(FrmMainFormClosed);
            EnabledChanged += new EventHandler(FrmMainEnabledChanged);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvLista)).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
