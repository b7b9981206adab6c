/*
 * Extension methods for capitalizing, removing dashes and spaces, hashing, truncating and CSV
 * formatting.
 */
namespace GeneratorZD
{
	using System;
	using System.Linq;
	using System.Text;

	using System.Security.Cryptography;

	public static class StringExtensions
	{
		public static string FirstCharToUpper(this string input)
		{
			if (input == null) throw new ArgumentNullException("input");
			switch (input) {
				case "":
					throw new System.ArgumentException("input cannot be empty", "input");

				default:
					// Only the first character changes, so "aBC" becomes "ABC".
					return input.First().ToString().ToUpper() + input.Substring(1);
			}
		}

		public static string RawNIP(this string NIP)
		{
			return NIP.Replace("-", "").Replace(" ", "");
		}
		
		/// <summary>
		/// Returns the 32-character lowercase hex MD5 digest of the UTF-8 bytes, or an empty string
		/// if anything throws, for example on null text.
		/// </summary>
		public static string MD5(this string text)
		{
			string ret = string.Empty;
			try
			{
				byte[] bs = System.Text.Encoding.UTF8.GetBytes(text);
				using (MD5CryptoServiceProvider x = new MD5CryptoServiceProvider())
					bs = x.ComputeHash(bs);
				System.Text.StringBuilder s = new System.Text.StringBuilder();
				foreach (byte b in bs)
				{
					s.Append(b.ToString("x2").ToLower());
				}
				ret = s.ToString();
			}
			catch (Exception)
			{
			}
			return ret;
		}
		
		public static string CutToLength(this string text, int length)
		{
			if (string.IsNullOrEmpty(text)) return string.Empty;
			// A length of 5 turns "abcdefg" into "abcde".
			if (text.Length <= length) return text;
			return text.Substring(0, length);
		}
	
		/// <summary>
		/// Escape text according to CSV standard (RFC-4180)
		/// </summary>
		public static string ToCsv(this string text)
		{
			// Null and empty give an empty field rather than a quoted pair; otherwise inner quotes
			// are doubled, so a"b becomes "a""b".
			if (string.IsNullOrEmpty(text)) return "";
			return "\"" + text.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// Format a decimal value with a dot as the decimal separator
		/// </summary>
		public static string ToCsv(this decimal value)
		{
			// ToString() with no format adds no digit grouping, so the only comma replaced is a
			// culture decimal separator.
			return value.ToString().Replace(",", ".");
		}
	}
}
