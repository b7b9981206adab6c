/*
 * Lets the user pick document type codes from a fixed list of 19 entries and passes the choice to
 * and from the caller as a comma-separated string in Prefixes. The caller must set Prefixes before
 * the form loads. The load handler splits it and checks the entries whose code appears. OK joins
 * the checked codes back into Prefixes, while Cancel leaves it unchanged.
 */
using System;
using System.Windows.Forms;

namespace GeneratorZD
{
    public partial class frmTypDok : Form
    {
        /// <summary>
        /// Must be non-null when the form loads, since the load handler calls Split on it. After OK
        /// it holds the checked codes in list order, so an input of "FS,FZ" comes back as "FZ,FS".
        /// </summary>
        public string Prefixes
        {
            set;
            get;
        }

        public frmTypDok()
        {
            InitializeComponent();
        }

        void FrmTypDokLoad(object sender, EventArgs e)
        {
            string[] TabTypy;

            // Matching below is exact and case-sensitive with no trimming, so in "FZ, FS" the
            // piece " FS" checks nothing. Codes not in the list are ignored and are dropped if OK
            // is pressed. An empty string gives one empty piece and leaves every entry unchecked.
            TabTypy = Prefixes.Split(',');

            // Clearing first means the list holds only the entries below each time this handler
            // runs.
            myListType.Items.Clear();
            // Each entry pairs a display label with its code, and the second Add argument sets the
            // initial check state from whether that code is among the split pieces.
            myListType.Items.Add(new ComboItem("Faktura VAT zakupu", "FZ"), Array.FindIndex(TabTypy, A_Str => A_Str == "FZ") > -1);
            myListType.Items.Add(new ComboItem("Faktura zakupu zbiorcza", "FZz"), Array.FindIndex(TabTypy, A_Str => A_Str == "FZz") > -1);
            myListType.Items.Add(new ComboItem("Rachunek zakupu", "RZ"), Array.FindIndex(TabTypy, A_Str => A_Str == "RZ") > -1);
            myListType.Items.Add(new ComboItem("Faktura zakupu RR", "FZr"), Array.FindIndex(TabTypy, A_Str => A_Str == "FZr") > -1);
            myListType.Items.Add(new ComboItem("Korekta faktury VAT zakupu", "KFZ"), Array.FindIndex(TabTypy, A_Str => A_Str == "KFZ") > -1);
            myListType.Items.Add(new ComboItem("Korekta faktury zakupu do nieistniejącego", "KFZn"), Array.FindIndex(TabTypy, A_Str => A_Str == "KFZn") > -1);

            myListType.Items.Add(new ComboItem("Faktura VAT sprzedaży", "FS"), Array.FindIndex(TabTypy, A_Str => A_Str == "FS") > -1);
            myListType.Items.Add(new ComboItem("Faktura sprzedaży detaliczna", "FSd"), Array.FindIndex(TabTypy, A_Str => A_Str == "FSd") > -1);
            myListType.Items.Add(new ComboItem("Faktura sprzedaży zaliczkowa", "FSzal"), Array.FindIndex(TabTypy, A_Str => A_Str == "FSzal") > -1);
            myListType.Items.Add(new ComboItem("Faktura sprzedaży zbiorcza", "FSz"), Array.FindIndex(TabTypy, A_Str => A_Str == "FSz") > -1);
            myListType.Items.Add(new ComboItem("Rachunek sprzedaży", "RS"), Array.FindIndex(TabTypy, A_Str => A_Str == "RS") > -1);
            myListType.Items.Add(new ComboItem("Korekta faktury VAT sprzedaży", "KFS"), Array.FindIndex(TabTypy, A_Str => A_Str == "KFS") > -1);
            myListType.Items.Add(new ComboItem("Korekta faktury sprzedaży do nieistniejącego", "KFSn"), Array.FindIndex(TabTypy, A_Str => A_Str == "KFSn") > -1);

            myListType.Items.Add(new ComboItem("Paragon", "PA"), Array.FindIndex(TabTypy, A_Str => A_Str == "PA") > -1);
            myListType.Items.Add(new ComboItem("Paragon imienny", "PAi"), Array.FindIndex(TabTypy, A_Str => A_Str == "PAi") > -1);
            myListType.Items.Add(new ComboItem("Paragon fiskalny", "PAf"), Array.FindIndex(TabTypy, A_Str => A_Str == "PAf") > -1);
            myListType.Items.Add(new ComboItem("Paragon odebrany z kasy", "PAk"), Array.FindIndex(TabTypy, A_Str => A_Str == "PAk") > -1);
            myListType.Items.Add(new ComboItem("Zwrot ze sprzedaży detalicznej", "ZW"), Array.FindIndex(TabTypy, A_Str => A_Str == "ZW") > -1);
            myListType.Items.Add(new ComboItem("Zwrot do nieistniejącego", "ZWn"), Array.FindIndex(TabTypy, A_Str => A_Str == "ZWn") > -1);
        }

        /// <summary>
        /// The button's DialogResult makes ShowDialog report Cancel, and Prefixes keeps the value
        /// the caller set.
        /// </summary>
        void CmdCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        void CmdOKClick(object sender, EventArgs e)
        {
            // Appends a comma before every code except the first, so checked FZ and RS give
            // "FZ,RS", and nothing checked gives an empty string.
            string outData = string.Empty;

            for (int loop = 0; loop < myListType.Items.Count; loop++)
                if (myListType.GetItemChecked(loop))
                {
                    if (outData.Length > 0)
                        outData += ",";
                    outData += ((ComboItem)myListType.Items[loop]).Value.ToString();
                }

            Prefixes = outData;

            Close();
        }

        /// <summary>
        /// Checking or unchecking everything only reaches Prefixes if OK is pressed afterwards.
        /// </summary>
        void CmdZaznaczClick(object sender, EventArgs e)
        {
            for (int loop = 0; loop < myListType.Items.Count; loop++)
                myListType.SetItemChecked(loop, true);
        }

        void CmdOdznaczClick(object sender, EventArgs e)
        {
            for (int loop = 0; loop < myListType.Items.Count; loop++)
                myListType.SetItemChecked(loop, false);
        }
    }
}
