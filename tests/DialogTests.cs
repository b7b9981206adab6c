/*
 * Drives the document-type dialog, the period dialog and the ControlTools input handlers. Each
 * test sets control values or clicks buttons on controls fetched by name, then checks the
 * properties that the forms and handlers leave behind.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace GeneratorZD.Tests
{
    public class DialogTests
    {
        [Fact]
        public void TypDokShowsPrefixesAndOkReturnsTheTickedOnesInListOrder()
        {
            Ui.Run(() =>
            {
                // XX matches no listed type, so only PA and FZ start ticked. The expected result
                // shows that the item at index 2 is RZ and that OK writes the ticked types in the
                // list's own order, not in the order they were given.
                var f = new frmTypDok { Prefixes = "PA,FZ,XX" };
                Ui.Show(f);
                var list = Ui.Field<CheckedListBox>(f, "myListType");
                Assert.Equal(2, list.CheckedItems.Count);
                list.SetItemChecked(2, true);
                Ui.Field<Button>(f, "cmdOK").PerformClick();
                Assert.Equal("FZ,RZ,PA", f.Prefixes);
            });
        }

        [Fact]
        public void TypDokCancelKeepsPrefixesAndSelectAllTicksEveryType()
        {
            Ui.Run(() =>
            {
                var f = new frmTypDok { Prefixes = "FZ" };
                Ui.Show(f);
                Ui.Field<Button>(f, "cmdZaznacz").PerformClick();
                Assert.Equal(19, Ui.Field<CheckedListBox>(f, "myListType").CheckedItems.Count);
                // Select all has just ticked all 19 types, yet Cancel must leave Prefixes exactly
                // as it was passed in.
                Ui.Field<Button>(f, "cmdCancel").PerformClick();
                Assert.Equal("FZ", f.Prefixes);
            });
        }

        [Fact]
        public void OkresMonthModeCoversTheWholeChosenMonth()
        {
            Ui.Run(() =>
            {
                // In month mode the given range is widened to the whole month of its start, so
                // 15–20 March gives 1–31 March. Choosing 10 February 2024 then gives 1–29
                // February, because 2024 is a leap year.
                var f = new frmOkres(true, new DateTime(2024, 3, 15), new DateTime(2024, 3, 20));
                Assert.Equal(new DateTime(2024, 3, 1), f.DateFrom);
                Assert.Equal(new DateTime(2024, 3, 31), f.DateTo);
                Ui.Show(f);
                Ui.Field<DateTimePicker>(f, "dtpMiesiac").Value = new DateTime(2024, 2, 10);
                Ui.Field<Button>(f, "cmdOK").PerformClick();
                Assert.Equal(new DateTime(2024, 2, 1), f.DateFrom);
                Assert.Equal(new DateTime(2024, 2, 29), f.DateTo);
            });
        }

        [Fact]
        public void ControlToolsHandlersFilterKeysAndFormatNumbers()
        {
            Ui.Run(() =>
            {
                var txt = new TextBox();
                Func<char, KeyPressEventArgs> key = c => new KeyPressEventArgs(c);

                // The text handler swallows an apostrophe but lets an ordinary letter through.
                var e = key('\'');
                ControlTools.TextBox_KeyPress(txt, e);
                Assert.True(e.Handled);
                e = key('a');
                ControlTools.TextBox_KeyPress(txt, e);
                Assert.False(e.Handled);

                e = key('-');
                ControlTools.Long_KeyPress(txt, e);
                Assert.True(e.Handled);
                e = key('7');
                ControlTools.Long_KeyPress(txt, e);
                Assert.False(e.Handled);
                // On Leave, the box is emptied for this eleven-digit value rather than keeping it.
                txt.Text = " 99999999999 ";
                ControlTools.Long_Leave(txt, EventArgs.Empty);
                Assert.Equal("", txt.Text);

                txt.Text = "12";
                // A dot typed after 12 is let through but turned into a comma, and a second comma
                // typed after 12,5 is refused.
                e = key('.');
                ControlTools.Double_KeyPress(txt, e);
                Assert.False(e.Handled);
                Assert.Equal(',', e.KeyChar);
                txt.Text = "12,5";
                e = key(',');
                ControlTools.Double_KeyPress(txt, e);
                Assert.True(e.Handled);

                // An empty format falls back to #0.00, and text that is not a number is cleared.
                txt.Text = (3.5).ToString();
                ControlTools.Double_Leave(txt, EventArgs.Empty, "");
                Assert.Equal((3.5).ToString("#0.00"), txt.Text);
                txt.Text = "abc";
                ControlTools.Double_Leave(txt, EventArgs.Empty, "#0.000");
                Assert.Equal("", txt.Text);

                Assert.Equal("1234,50", ControlTools.TrimAll("1 234,50"));
            });
        }
    }
}
