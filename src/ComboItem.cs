/*
 * Display text and value pairs for combo boxes, each with an extra slot. The list shows Text
 * through ToString, while DataInterface.SelectItem matches entries by Value. The text fields start
 * empty rather than null, and the object fields start null.
 */
namespace GeneratorZD
{
	public class ComboItem
	{
		
		private string _Text = string.Empty;
		private object _Value;
		private object _ValueEx;
		private string _TextEx = string.Empty;
		/// <summary>
		/// Default Constructor
		/// </summary>
		public ComboItem()
		{
		}

		public ComboItem(string text)
		{
			_Text = text;
		}

		public ComboItem(string text, object val)
		{
			_Text = text;
			_Value = val;
		}

		public ComboItem(string text, object val, object valEx)
		{
			_Text = text;
			_Value = val;
			_ValueEx = valEx;
		}

		public ComboItem(string text, object val, object valEx, string textEx)
		{
			_Text = text;
			_Value = val;
			_ValueEx = valEx;
			_TextEx = textEx;
			
		}
		

		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
			}
		}

		public object Value
		{
			get
			{
				return _Value;
			}
			set
			{
				_Value = value;
			}
		}

		public object ValueEx
		{
			get
			{
				return _ValueEx;
			}
			set
			{
				_ValueEx = value;
			}
		}

		public string TextEx
		{
			get
			{
				return _TextEx;
			}
			set
			{
				_TextEx = value;
			}
		}

		/// <summary>
		/// List controls show this string, so the user sees Text, not TextEx.
		/// </summary>
		public override string ToString()
		{
			return _Text;
		}
	}
}
