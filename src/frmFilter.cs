/*
 * A filter dialog for item lists. The caller reads the criteria straight from its public controls.
 * The constructor fills the kind combo and the group and feature checklists, then clears every
 * field through Reset, which walks the controls in tab order. Most numeric criteria pair an
 * operator combo ("=", ">", "<", ">=", "<=", "<>") with a right-aligned value box. OK hides the
 * form and keeps what was entered. Cancel clears everything first. Because the dialog only hides,
 * the same instance can be shown again with its last values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GeneratorZD
{
    //========================================================================================================================
    public class frmFilter : Form
    //========================================================================================================================
    {
        //====================================================================================================================
        public frmFilter(IList<DictionaryItem> grupy, IList<DictionaryItem> cechy)
        //====================================================================================================================
        {
            // The designer controls must exist before their item lists are filled below.
            InitializeComponent();

            // The blank entry goes in at index 0 because Reset selects index 0 in every combo. For
            // this combo that means "no kind chosen". The other values are distinct powers of two.
            this.cmbRodzaj.Items.Clear();
            this.cmbRodzaj.Items.Add(new ComboItem("", 0));
            this.cmbRodzaj.Items.Add(new ComboItem("T - towary", 1));
            this.cmbRodzaj.Items.Add(new ComboItem("U - usługi", 2));
            this.cmbRodzaj.Items.Add(new ComboItem("O - opakowania", 4));
            this.cmbRodzaj.Items.Add(new ComboItem("K - komplety", 8));

            this.listGrupa.Items.Clear();
            // "(brak)" always sits at index 0 with id -1. Entries whose Id is 0 are left out of
            // the list.
            this.listGrupa.Items.Add(new ComboItem("(brak)", -1));
            this.listGrupa.Items.AddRange(grupy.Where(x => x.Id != 0).Select(x => new ComboItem(x.Name, x.Id)).ToArray());

            this.listCecha.Items.Clear();
            this.listCecha.Items.Add(new ComboItem("(brak)", -1));
            this.listCecha.Items.AddRange(cechy.Where(x => x.Id != 0).Select(x => new ComboItem(x.Name, x.Id)).ToArray());

            // Reset runs last, after every combo has items. Setting SelectedIndex to 0 on an empty
            // combo would throw.
            this.Reset();
        }

        //====================================================================================================================
        private void CmdCancelClick(object sender, EventArgs e)
        //====================================================================================================================
        {
            // Clearing before hiding means a cancelled dialog leaves no criteria behind for the
            // caller to read.
            this.Reset();
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        //====================================================================================================================
        private void CmdOKClick(object sender, EventArgs e)
        //====================================================================================================================
        {
            // Unlike Cancel, the entered values stay in the controls so the caller can read them
            // after the dialog returns OK.
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }
        //====================================================================================================================
        private void TextBox_Enter(object sender, EventArgs e)
        //====================================================================================================================
        {
            // Shared handler for the plain text boxes; the work is done in ControlTools.
            ControlTools.TextBox_Enter(sender, e);
        }

        //====================================================================================================================
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        //====================================================================================================================
        {
            ControlTools.TextBox_KeyPress(sender, e);
        }

        //====================================================================================================================
        private void TxtWartoscLeave(object sender, EventArgs e)
        //====================================================================================================================
        {
            // "#0.00" as a .NET numeric format gives at least one integer digit and exactly two
            // decimals. For example, 3.5 becomes "3.50" and .4 becomes "0.40".
            ControlTools.Double_Leave(sender, e, "#0.00");
        }

        //====================================================================================================================
        private void TxtWartoscKeyPress(object sender, KeyPressEventArgs e)
        //====================================================================================================================
        {
            // Used by every operator-paired value box, so all of them share the same keystroke
            // handling.
            ControlTools.Double_KeyPress(sender, e);
        }

        //====================================================================================================================
        private string TrimAll(string tekst)
        //====================================================================================================================
        {
            // Removes every character that Char.IsSeparator reports (space, line and paragraph
            // separators) anywhere in the text, not only at the ends. For example, "12 345,00"
            // becomes "12345,00". Tabs are not separators and stay. A null argument throws when
            // Length is read.
            string wynik = string.Empty;
            for (int i = 0; i < tekst.Length; i++)
            {
                if (!Char.IsSeparator(tekst, i))
                    wynik += tekst[i].ToString();
            }
            return wynik;
        }

        //====================================================================================================================
        private void Reset()
        //====================================================================================================================
        {
            // The walk starts at the active control and follows GetNextControl forward in tab
            // order until it returns to that start. When nothing is active, the start is null: the
            // walk begins at the first control and ends once GetNextControl yields null past the
            // last one.
            Control ctrl = this.ActiveControl;
            Control temp = ctrl;
            do
            {
                temp = this.GetNextControl(temp, true);
                // Only input controls are touched; labels and buttons fall through every branch.
                // Combos go to index 0, which is the blank kind entry or the "=" operator.
                if (temp is TextBox)
                    temp.Text = string.Empty;
                else if (temp is ComboBox)
                    (temp as ComboBox).SelectedIndex = 0;
                else if (temp is DateTimePicker)
                {
                    // Checked only has a visible effect when the picker shows its checkbox, so
                    // other pickers keep their value.
                    if ((temp as DateTimePicker).ShowCheckBox)
                        (temp as DateTimePicker).Checked = false;
                }
                else if (temp is CheckedListBox)
                {
                    // Every item is unchecked, including "(brak)" at index 0, so after a reset no
                    // group or feature is selected.
                    var list = temp as CheckedListBox;
                    if(list != null)
                        for (var i = 0; i < list.Items.Count; i++)
                            list.SetItemChecked(i, false);
                }
            } while (temp != ctrl);
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was assigned; otherwise the base class disposes
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// The public controls are the dialog's result. The caller reads their Text, SelectedIndex
        /// and checked items after OK. Labels and buttons stay private.
        /// </summary>
        public System.Windows.Forms.TextBox txtZamKlient;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox txtZamowione;
        /// <summary>
        /// Each cmb/txt pair with the same suffix forms one comparison: the combo holds the
        /// operator and the text box holds the number it is compared against.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbZamowione;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox txtDostepne;
        public System.Windows.Forms.ComboBox cmbDostepne;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txtKupnoIlosc;
        public System.Windows.Forms.ComboBox cmbKupnoIlosc;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox txtSprzedazIlosc;
        public System.Windows.Forms.ComboBox cmbSprzedazIlosc;
        public System.Windows.Forms.ComboBox cmbKupnoWartosc;
        public System.Windows.Forms.TextBox txtKupnoWartosc;
        public System.Windows.Forms.ComboBox cmbSprzedazWartosc;
        public System.Windows.Forms.TextBox txtSprzedazWartosc;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.ComboBox cmbRezerwa;
        public System.Windows.Forms.TextBox txtRezerwa;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtStanMinimalny;
        public System.Windows.Forms.ComboBox cmbStanMinimalny;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtJm;
        public System.Windows.Forms.ComboBox cmbStanAktualny;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txtStanAktualny;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtStawkaVAT;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtPKWiU;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtUwagi;
        public System.Windows.Forms.ComboBox cmbRodzaj;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtSymbol;
        public System.Windows.Forms.TextBox txtNazwa;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbWczesniejZamowione;
        public System.Windows.Forms.TextBox txtWczesniejZamowione;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Checked entries select groups. Index 0 is the "(brak)" entry added by the constructor,
        /// and the other entries map to the Ids passed in.
        /// </summary>
        public System.Windows.Forms.CheckedListBox listGrupa;
        /// <summary>
        /// Built the same way as listGrupa from the feature list passed to the constructor.
        /// </summary>
        public System.Windows.Forms.CheckedListBox listCecha;
        public System.Windows.Forms.ComboBox cmbDoZamowienia;
        public System.Windows.Forms.TextBox txtDoZamowienia;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// The Ruch0, Ruch7 and Ruch14 pairs are labelled as movement for today, the last 7 days
        /// and the last 14 days.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbRuch0;
        public System.Windows.Forms.TextBox txtRuch0;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.ComboBox cmbRuch7;
        public System.Windows.Forms.TextBox txtRuch7;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.ComboBox cmbRuch14;
        public System.Windows.Forms.TextBox txtRuch14;
        private System.Windows.Forms.Label label25;
        #region Kod wygenerowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbRodzaj = new System.Windows.Forms.ComboBox();
            this.txtUwagi = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPKWiU = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtStawkaVAT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbStanAktualny = new System.Windows.Forms.ComboBox();
            this.txtStanAktualny = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtJm = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbStanMinimalny = new System.Windows.Forms.ComboBox();
            this.txtStanMinimalny = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbRezerwa = new System.Windows.Forms.ComboBox();
            this.txtRezerwa = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbKupnoWartosc = new System.Windows.Forms.ComboBox();
            this.txtKupnoWartosc = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbSprzedazWartosc = new System.Windows.Forms.ComboBox();
            this.txtSprzedazWartosc = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbSprzedazIlosc = new System.Windows.Forms.ComboBox();
            this.txtSprzedazIlosc = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbKupnoIlosc = new System.Windows.Forms.ComboBox();
            this.txtKupnoIlosc = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbDostepne = new System.Windows.Forms.ComboBox();
            this.txtDostepne = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbZamowione = new System.Windows.Forms.ComboBox();
            this.txtZamowione = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtZamKlient = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbWczesniejZamowione = new System.Windows.Forms.ComboBox();
            this.txtWczesniejZamowione = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.listGrupa = new System.Windows.Forms.CheckedListBox();
            this.listCecha = new System.Windows.Forms.CheckedListBox();
            this.cmbDoZamowienia = new System.Windows.Forms.ComboBox();
            this.txtDoZamowienia = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbRuch0 = new System.Windows.Forms.ComboBox();
            this.txtRuch0 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbRuch7 = new System.Windows.Forms.ComboBox();
            this.txtRuch7 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbRuch14 = new System.Windows.Forms.ComboBox();
            this.txtRuch14 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(725, 9);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(83, 27);
            this.cmdOK.TabIndex = 38;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.CmdOKClick);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(725, 42);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(83, 27);
            this.cmdCancel.TabIndex = 39;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.CmdCancelClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(5, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Pokaż pozycje, które zawierają:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "Nazwa:";
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new System.Drawing.Point(114, 86);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(216, 20);
            this.txtNazwa.TabIndex = 2;
            this.txtNazwa.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtNazwa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(114, 60);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(216, 20);
            this.txtSymbol.TabIndex = 1;
            this.txtSymbol.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Symbol:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Rodzaj:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 37;
            this.label5.Text = "Grupa:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 317);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 38;
            this.label6.Text = "Cecha:";
            // 
            // cmbRodzaj
            // 
            this.cmbRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzaj.FormattingEnabled = true;
            this.cmbRodzaj.Location = new System.Drawing.Point(114, 33);
            this.cmbRodzaj.Name = "cmbRodzaj";
            this.cmbRodzaj.Size = new System.Drawing.Size(216, 21);
            this.cmbRodzaj.TabIndex = 0;
            // 
            // txtUwagi
            // 
            this.txtUwagi.Location = new System.Drawing.Point(114, 112);
            this.txtUwagi.Name = "txtUwagi";
            this.txtUwagi.Size = new System.Drawing.Size(216, 20);
            this.txtUwagi.TabIndex = 3;
            this.txtUwagi.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtUwagi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "Uwagi:";
            // 
            // txtPKWiU
            // 
            this.txtPKWiU.Location = new System.Drawing.Point(491, 32);
            this.txtPKWiU.Name = "txtPKWiU";
            this.txtPKWiU.Size = new System.Drawing.Size(216, 20);
            this.txtPKWiU.TabIndex = 6;
            this.txtPKWiU.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtPKWiU.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(382, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 39;
            this.label8.Text = "PKWiU:";
            // 
            // txtStawkaVAT
            // 
            this.txtStawkaVAT.Location = new System.Drawing.Point(491, 58);
            this.txtStawkaVAT.Name = "txtStawkaVAT";
            this.txtStawkaVAT.Size = new System.Drawing.Size(216, 20);
            this.txtStawkaVAT.TabIndex = 7;
            this.txtStawkaVAT.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtStawkaVAT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(382, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 40;
            this.label9.Text = "Stawka VAT:";
            // 
            // cmbStanAktualny
            // 
            this.cmbStanAktualny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStanAktualny.FormattingEnabled = true;
            this.cmbStanAktualny.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbStanAktualny.Location = new System.Drawing.Point(491, 136);
            this.cmbStanAktualny.Name = "cmbStanAktualny";
            this.cmbStanAktualny.Size = new System.Drawing.Size(46, 21);
            this.cmbStanAktualny.TabIndex = 11;
            // 
            // txtStanAktualny
            // 
            this.txtStanAktualny.Location = new System.Drawing.Point(539, 136);
            this.txtStanAktualny.Name = "txtStanAktualny";
            this.txtStanAktualny.Size = new System.Drawing.Size(168, 20);
            this.txtStanAktualny.TabIndex = 12;
            this.txtStanAktualny.Tag = "";
            this.txtStanAktualny.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStanAktualny.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtStanAktualny.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(383, 139);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 13);
            this.label10.TabIndex = 43;
            this.label10.Text = "Stan aktualny:";
            // 
            // txtJm
            // 
            this.txtJm.Location = new System.Drawing.Point(491, 84);
            this.txtJm.Name = "txtJm";
            this.txtJm.Size = new System.Drawing.Size(216, 20);
            this.txtJm.TabIndex = 8;
            this.txtJm.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtJm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(382, 88);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 13);
            this.label11.TabIndex = 41;
            this.label11.Text = "Jm:";
            // 
            // cmbStanMinimalny
            // 
            this.cmbStanMinimalny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStanMinimalny.FormattingEnabled = true;
            this.cmbStanMinimalny.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbStanMinimalny.Location = new System.Drawing.Point(491, 110);
            this.cmbStanMinimalny.Name = "cmbStanMinimalny";
            this.cmbStanMinimalny.Size = new System.Drawing.Size(46, 21);
            this.cmbStanMinimalny.TabIndex = 9;
            // 
            // txtStanMinimalny
            // 
            this.txtStanMinimalny.Location = new System.Drawing.Point(539, 110);
            this.txtStanMinimalny.Name = "txtStanMinimalny";
            this.txtStanMinimalny.Size = new System.Drawing.Size(168, 20);
            this.txtStanMinimalny.TabIndex = 10;
            this.txtStanMinimalny.Tag = "";
            this.txtStanMinimalny.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStanMinimalny.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtStanMinimalny.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(383, 113);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 13);
            this.label12.TabIndex = 42;
            this.label12.Text = "Stan minimalny:";
            // 
            // cmbRezerwa
            // 
            this.cmbRezerwa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRezerwa.FormattingEnabled = true;
            this.cmbRezerwa.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbRezerwa.Location = new System.Drawing.Point(491, 162);
            this.cmbRezerwa.Name = "cmbRezerwa";
            this.cmbRezerwa.Size = new System.Drawing.Size(46, 21);
            this.cmbRezerwa.TabIndex = 13;
            // 
            // txtRezerwa
            // 
            this.txtRezerwa.Location = new System.Drawing.Point(539, 162);
            this.txtRezerwa.Name = "txtRezerwa";
            this.txtRezerwa.Size = new System.Drawing.Size(168, 20);
            this.txtRezerwa.TabIndex = 14;
            this.txtRezerwa.Tag = "";
            this.txtRezerwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRezerwa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtRezerwa.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(383, 165);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 13);
            this.label13.TabIndex = 44;
            this.label13.Text = "Rezerwacja:";
            // 
            // cmbKupnoWartosc
            // 
            this.cmbKupnoWartosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKupnoWartosc.FormattingEnabled = true;
            this.cmbKupnoWartosc.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbKupnoWartosc.Location = new System.Drawing.Point(491, 266);
            this.cmbKupnoWartosc.Name = "cmbKupnoWartosc";
            this.cmbKupnoWartosc.Size = new System.Drawing.Size(46, 21);
            this.cmbKupnoWartosc.TabIndex = 20;
            // 
            // txtKupnoWartosc
            // 
            this.txtKupnoWartosc.Location = new System.Drawing.Point(539, 266);
            this.txtKupnoWartosc.Name = "txtKupnoWartosc";
            this.txtKupnoWartosc.Size = new System.Drawing.Size(168, 20);
            this.txtKupnoWartosc.TabIndex = 21;
            this.txtKupnoWartosc.Tag = "";
            this.txtKupnoWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKupnoWartosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtKupnoWartosc.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(383, 269);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 13);
            this.label14.TabIndex = 48;
            this.label14.Text = "Wartość zakupów:";
            // 
            // cmbSprzedazWartosc
            // 
            this.cmbSprzedazWartosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSprzedazWartosc.FormattingEnabled = true;
            this.cmbSprzedazWartosc.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbSprzedazWartosc.Location = new System.Drawing.Point(491, 292);
            this.cmbSprzedazWartosc.Name = "cmbSprzedazWartosc";
            this.cmbSprzedazWartosc.Size = new System.Drawing.Size(46, 21);
            this.cmbSprzedazWartosc.TabIndex = 22;
            // 
            // txtSprzedazWartosc
            // 
            this.txtSprzedazWartosc.Location = new System.Drawing.Point(539, 292);
            this.txtSprzedazWartosc.Name = "txtSprzedazWartosc";
            this.txtSprzedazWartosc.Size = new System.Drawing.Size(168, 20);
            this.txtSprzedazWartosc.TabIndex = 23;
            this.txtSprzedazWartosc.Tag = "";
            this.txtSprzedazWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSprzedazWartosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtSprzedazWartosc.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(383, 295);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 13);
            this.label15.TabIndex = 49;
            this.label15.Text = "Wartość sprzedaży:";
            // 
            // cmbSprzedazIlosc
            // 
            this.cmbSprzedazIlosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSprzedazIlosc.FormattingEnabled = true;
            this.cmbSprzedazIlosc.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbSprzedazIlosc.Location = new System.Drawing.Point(491, 344);
            this.cmbSprzedazIlosc.Name = "cmbSprzedazIlosc";
            this.cmbSprzedazIlosc.Size = new System.Drawing.Size(46, 21);
            this.cmbSprzedazIlosc.TabIndex = 26;
            // 
            // txtSprzedazIlosc
            // 
            this.txtSprzedazIlosc.Location = new System.Drawing.Point(539, 344);
            this.txtSprzedazIlosc.Name = "txtSprzedazIlosc";
            this.txtSprzedazIlosc.Size = new System.Drawing.Size(168, 20);
            this.txtSprzedazIlosc.TabIndex = 27;
            this.txtSprzedazIlosc.Tag = "";
            this.txtSprzedazIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSprzedazIlosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtSprzedazIlosc.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(383, 347);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 51;
            this.label16.Text = "Ilość sprzedana:";
            // 
            // cmbKupnoIlosc
            // 
            this.cmbKupnoIlosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKupnoIlosc.FormattingEnabled = true;
            this.cmbKupnoIlosc.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbKupnoIlosc.Location = new System.Drawing.Point(491, 318);
            this.cmbKupnoIlosc.Name = "cmbKupnoIlosc";
            this.cmbKupnoIlosc.Size = new System.Drawing.Size(46, 21);
            this.cmbKupnoIlosc.TabIndex = 24;
            // 
            // txtKupnoIlosc
            // 
            this.txtKupnoIlosc.Location = new System.Drawing.Point(539, 318);
            this.txtKupnoIlosc.Name = "txtKupnoIlosc";
            this.txtKupnoIlosc.Size = new System.Drawing.Size(168, 20);
            this.txtKupnoIlosc.TabIndex = 25;
            this.txtKupnoIlosc.Tag = "";
            this.txtKupnoIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKupnoIlosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtKupnoIlosc.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(383, 321);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(84, 13);
            this.label17.TabIndex = 50;
            this.label17.Text = "Ilość zakupiona:";
            // 
            // cmbDostepne
            // 
            this.cmbDostepne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDostepne.FormattingEnabled = true;
            this.cmbDostepne.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbDostepne.Location = new System.Drawing.Point(491, 188);
            this.cmbDostepne.Name = "cmbDostepne";
            this.cmbDostepne.Size = new System.Drawing.Size(46, 21);
            this.cmbDostepne.TabIndex = 15;
            // 
            // txtDostepne
            // 
            this.txtDostepne.Location = new System.Drawing.Point(539, 188);
            this.txtDostepne.Name = "txtDostepne";
            this.txtDostepne.Size = new System.Drawing.Size(168, 20);
            this.txtDostepne.TabIndex = 16;
            this.txtDostepne.Tag = "";
            this.txtDostepne.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDostepne.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtDostepne.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(383, 191);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 45;
            this.label18.Text = "Dostępne:";
            // 
            // cmbZamowione
            // 
            this.cmbZamowione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZamowione.FormattingEnabled = true;
            this.cmbZamowione.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbZamowione.Location = new System.Drawing.Point(491, 214);
            this.cmbZamowione.Name = "cmbZamowione";
            this.cmbZamowione.Size = new System.Drawing.Size(46, 21);
            this.cmbZamowione.TabIndex = 17;
            // 
            // txtZamowione
            // 
            this.txtZamowione.Location = new System.Drawing.Point(539, 214);
            this.txtZamowione.Name = "txtZamowione";
            this.txtZamowione.Size = new System.Drawing.Size(168, 20);
            this.txtZamowione.TabIndex = 18;
            this.txtZamowione.Tag = "";
            this.txtZamowione.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZamowione.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtZamowione.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(383, 217);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(88, 13);
            this.label19.TabIndex = 46;
            this.label19.Text = "Ilość zamówiona:";
            // 
            // txtZamKlient
            // 
            this.txtZamKlient.Location = new System.Drawing.Point(491, 240);
            this.txtZamKlient.Name = "txtZamKlient";
            this.txtZamKlient.Size = new System.Drawing.Size(216, 20);
            this.txtZamKlient.TabIndex = 19;
            this.txtZamKlient.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtZamKlient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(382, 244);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(109, 13);
            this.label20.TabIndex = 47;
            this.label20.Text = "Zamówienia klientów:";
            // 
            // cmbWczesniejZamowione
            // 
            this.cmbWczesniejZamowione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWczesniejZamowione.FormattingEnabled = true;
            this.cmbWczesniejZamowione.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbWczesniejZamowione.Location = new System.Drawing.Point(525, 370);
            this.cmbWczesniejZamowione.Name = "cmbWczesniejZamowione";
            this.cmbWczesniejZamowione.Size = new System.Drawing.Size(46, 21);
            this.cmbWczesniejZamowione.TabIndex = 28;
            // 
            // txtWczesniejZamowione
            // 
            this.txtWczesniejZamowione.Location = new System.Drawing.Point(577, 370);
            this.txtWczesniejZamowione.Name = "txtWczesniejZamowione";
            this.txtWczesniejZamowione.Size = new System.Drawing.Size(130, 20);
            this.txtWczesniejZamowione.TabIndex = 29;
            this.txtWczesniejZamowione.Tag = "";
            this.txtWczesniejZamowione.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWczesniejZamowione.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtWczesniejZamowione.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(383, 373);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(137, 13);
            this.label21.TabIndex = 52;
            this.label21.Text = "Ilość wcześniej zamówiona:";
            // 
            // listGrupa
            // 
            this.listGrupa.CheckOnClick = true;
            this.listGrupa.FormattingEnabled = true;
            this.listGrupa.Location = new System.Drawing.Point(114, 137);
            this.listGrupa.Name = "listGrupa";
            this.listGrupa.Size = new System.Drawing.Size(216, 169);
            this.listGrupa.TabIndex = 4;
            // 
            // listCecha
            // 
            this.listCecha.CheckOnClick = true;
            this.listCecha.FormattingEnabled = true;
            this.listCecha.Location = new System.Drawing.Point(114, 313);
            this.listCecha.Name = "listCecha";
            this.listCecha.Size = new System.Drawing.Size(216, 184);
            this.listCecha.TabIndex = 5;
            // 
            // cmbDoZamowienia
            // 
            this.cmbDoZamowienia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoZamowienia.FormattingEnabled = true;
            this.cmbDoZamowienia.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbDoZamowienia.Location = new System.Drawing.Point(525, 396);
            this.cmbDoZamowienia.Name = "cmbDoZamowienia";
            this.cmbDoZamowienia.Size = new System.Drawing.Size(46, 21);
            this.cmbDoZamowienia.TabIndex = 30;
            // 
            // txtDoZamowienia
            // 
            this.txtDoZamowienia.Location = new System.Drawing.Point(577, 396);
            this.txtDoZamowienia.Name = "txtDoZamowienia";
            this.txtDoZamowienia.Size = new System.Drawing.Size(130, 20);
            this.txtDoZamowienia.TabIndex = 31;
            this.txtDoZamowienia.Tag = "";
            this.txtDoZamowienia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDoZamowienia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtDoZamowienia.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(383, 399);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 13);
            this.label22.TabIndex = 55;
            this.label22.Text = "Ilość do zamówienia:";
            // 
            // cmbRuch0
            // 
            this.cmbRuch0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRuch0.FormattingEnabled = true;
            this.cmbRuch0.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbRuch0.Location = new System.Drawing.Point(525, 422);
            this.cmbRuch0.Name = "cmbRuch0";
            this.cmbRuch0.Size = new System.Drawing.Size(46, 21);
            this.cmbRuch0.TabIndex = 32;
            // 
            // txtRuch0
            // 
            this.txtRuch0.Location = new System.Drawing.Point(577, 422);
            this.txtRuch0.Name = "txtRuch0";
            this.txtRuch0.Size = new System.Drawing.Size(130, 20);
            this.txtRuch0.TabIndex = 33;
            this.txtRuch0.Tag = "";
            this.txtRuch0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRuch0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtRuch0.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(383, 425);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(72, 13);
            this.label23.TabIndex = 58;
            this.label23.Text = "Ruch na dziś:";
            // 
            // cmbRuch7
            // 
            this.cmbRuch7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRuch7.FormattingEnabled = true;
            this.cmbRuch7.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbRuch7.Location = new System.Drawing.Point(525, 448);
            this.cmbRuch7.Name = "cmbRuch7";
            this.cmbRuch7.Size = new System.Drawing.Size(46, 21);
            this.cmbRuch7.TabIndex = 34;
            // 
            // txtRuch7
            // 
            this.txtRuch7.Location = new System.Drawing.Point(577, 448);
            this.txtRuch7.Name = "txtRuch7";
            this.txtRuch7.Size = new System.Drawing.Size(130, 20);
            this.txtRuch7.TabIndex = 35;
            this.txtRuch7.Tag = "";
            this.txtRuch7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRuch7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtRuch7.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(383, 451);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(116, 13);
            this.label24.TabIndex = 61;
            this.label24.Text = "Ruch z ostatnich 7 dni:";
            // 
            // cmbRuch14
            // 
            this.cmbRuch14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRuch14.FormattingEnabled = true;
            this.cmbRuch14.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cmbRuch14.Location = new System.Drawing.Point(525, 474);
            this.cmbRuch14.Name = "cmbRuch14";
            this.cmbRuch14.Size = new System.Drawing.Size(46, 21);
            this.cmbRuch14.TabIndex = 36;
            // 
            // txtRuch14
            // 
            this.txtRuch14.Location = new System.Drawing.Point(577, 474);
            this.txtRuch14.Name = "txtRuch14";
            this.txtRuch14.Size = new System.Drawing.Size(130, 20);
            this.txtRuch14.TabIndex = 37;
            this.txtRuch14.Tag = "";
            this.txtRuch14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRuch14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
            this.txtRuch14.Leave += new System.EventHandler(this.TxtWartoscLeave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(383, 477);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(122, 13);
            this.label25.TabIndex = 64;
            this.label25.Text = "Ruch z ostatnich 14 dni:";
            // 
            // frmFilter
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(814, 499);
            this.ControlBox = false;
            this.Controls.Add(this.cmbRuch14);
            this.Controls.Add(this.txtRuch14);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.cmbRuch7);
            this.Controls.Add(this.txtRuch7);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.cmbRuch0);
            this.Controls.Add(this.txtRuch0);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.cmbDoZamowienia);
            this.Controls.Add(this.txtDoZamowienia);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.listCecha);
            this.Controls.Add(this.listGrupa);
            this.Controls.Add(this.cmbWczesniejZamowione);
            this.Controls.Add(this.txtWczesniejZamowione);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtZamKlient);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cmbZamowione);
            this.Controls.Add(this.txtZamowione);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cmbDostepne);
            this.Controls.Add(this.txtDostepne);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmbSprzedazIlosc);
            this.Controls.Add(this.txtSprzedazIlosc);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cmbKupnoIlosc);
            this.Controls.Add(this.txtKupnoIlosc);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.cmbSprzedazWartosc);
            this.Controls.Add(this.txtSprzedazWartosc);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cmbKupnoWartosc);
            this.Controls.Add(this.txtKupnoWartosc);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cmbRezerwa);
            this.Controls.Add(this.txtRezerwa);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbStanMinimalny);
            this.Controls.Add(this.txtStanMinimalny);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtJm);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbStanAktualny);
            this.Controls.Add(this.txtStanAktualny);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtStawkaVAT);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtPKWiU);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtUwagi);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbRodzaj);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filtr";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
