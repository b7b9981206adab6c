/*
 * Static Windows Forms handlers that filter keystrokes and normalize text box contents for plain
 * text, whole numbers and decimals; each casts the sender to TextBox, so they only work when wired
 * to a TextBox.
 */
using System;
using System.Windows.Forms;

namespace GeneratorZD
{
	public class ControlTools
	{
		public static void TextBox_Enter(object sender, EventArgs e)
		{			
			((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
		}

		/// <summary>
		/// Apostrophe, opening bracket and percent are swallowed; every other key passes.
		/// </summary>
		public static void TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool handle = false;			
			switch (e.KeyChar)
			{
				case '\'':
				case '[':
				case '%':
					handle = true;
					break;
			}
			e.Handled = handle;
		}
		
		public static void Long_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool handle = false;
			
			// Only digits (codes 48 to 57) and backspace (8) pass, so a minus sign (45) cannot be
			// typed.
			if ((e.KeyChar < 48 && e.KeyChar != 8) || e.KeyChar > 57)
			{
				handle = true;
			}
			e.Handled = handle;
		}

		public static void Long_Leave(object sender, EventArgs e)
		{
			string text = ((TextBox)sender).Text;
			text = text.Trim();
			int testVal = 0;
			// Blank text stays blank; text that does not parse as int, including a number beyond
			// the int range, is cleared.
			if (text.Length > 0 && int.TryParse(text, out testVal) == false)
			    text = string.Empty;
			
			((TextBox)sender).Text = text;
		}
		
		public static void Double_Leave(object sender, EventArgs e, string ValueFormat)
		{
			string text = ((TextBox)sender).Text;
			double testVal = 0;
			text = text.Trim();
			if (text.Length > 0)
			{
				if (double.TryParse(text, out testVal) == false)
				     text = string.Empty;
				else
				{
					// An empty format falls back to two decimals, so 3 is shown as 3 with two zero
					// decimals, using the current culture's separator.
					if ( ValueFormat.Length > 0)
						text = testVal.ToString(ValueFormat);
					else
						text = testVal.ToString("#0.00");
				}
			}
			
			((TextBox)sender).Text = text;
		}

		public static void Double_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool handle = false;
			string text = ((TextBox)sender).Text.Trim();
			switch (e.KeyChar)
			{
				// separator
				case ',':
					if (text.IndexOf(',') >= 0)
						handle = true;
					else
					{
						double testVal;
						if ( text.Length > 0 && double.TryParse(text, out testVal) == false)
						    handle = true;
					}
					break;
				// separator
				case '.':
					// A dot is rejected once a comma exists; otherwise it is turned into a comma,
					// so both keys produce the same separator.
					if (text.IndexOf(',') >= 0)
						handle = true;
					else
					{
						double testVal = 0;
						if ( text.Length > 0 && double.TryParse(text, out testVal) == false)
						    handle = true;
						else
							e.KeyChar = ',';						
					}
					break;
				default:
					if ((e.KeyChar < 48 && e.KeyChar != 8) || e.KeyChar > 57)
					{
						handle = true;
					}
					break;
			}
			e.Handled = handle;
		}
		
		public static string TrimAll(string tekst)
		{
			string ret = string.Empty;
			for (int i=0; i < tekst.Length; i++)
			{
				// Only characters that char.IsSeparator reports, such as spaces, are dropped; tabs
				// and line feeds are control characters, so they stay.
				if ( false == char.IsSeparator(tekst, i))
				{
					ret = ret + tekst[i].ToString();
				}
			}
			return ret;
		}
	}
}
