/*
 * Static helpers that do five jobs: load a SQL query into a DataView, check that a formula parses
 * once its shortcuts become numbers, map a document prefix to a type and subtype pair, append to a
 * rotating log in the per-user data folder, and select a ComboItem by value. WriteToLog depends on
 * GetUserDataPath for its folder and on CompressStringToFile for archiving; the other helpers
 * stand alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using Eval3;

namespace GeneratorZD
{
	public class DataInterface
	{
		public static string AppRegistryPath = @"SOFTWARE\FENVEREN\GeneratorZD";
		public static string AppId = "GeneratorZD";
		public static string ExportDefinitionId = "GeneratorZD_ExpDef";

		public DataInterface()
		{
		}
		
		#region DATAVIEW

		/// <summary>
		/// The connection must already be open for ExecuteReader. Columns take their names and
		/// types from the reader, and one values array is refilled for each row between
		/// BeginLoadData and EndLoadData.
		/// </summary>
		public static System.Data.DataView GetDataView(System.Data.SqlClient.SqlConnection connection, string sql)
		{
			DataView view = new DataView(new System.Data.DataTable());
			using (System.Data.SqlClient.SqlCommand command = connection.CreateCommand())
			{
				command.CommandText = sql;
				command.CommandTimeout = 240;
				using (System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader())
				{
					object[] values = new object[reader.FieldCount];
					for (int i = 0; i < reader.FieldCount; i++)
					{
						view.Table.Columns.Add(new System.Data.DataColumn(reader.GetName(i), reader.GetFieldType(i)));
					}
					view.Table.BeginLoadData();
					while (reader.Read())
					{
						reader.GetValues(values);
						view.Table.Rows.Add(values);
					}
					reader.Close();
					view.Table.EndLoadData();
				}
			}
			return view;
		}
		#endregion
		
		public static bool TestExpr (string expression, IList<string> shortcuts)
		{
			// Uppercasing happens before the shortcuts are replaced, so a shortcut only matches if
			// it is given in uppercase; commas become dots so that decimal commas parse.
			string t = expression.ToUpper().Trim().Replace(',', '.');

			if (string.IsNullOrEmpty(t))
				return false;
			
			// Shortcuts are replaced in list order, so if AB comes before ABC, ABC is partly
			// rewritten into " 1.1 C" and no longer matches.
			foreach (var shortcut in shortcuts)
			{
				t = t.Replace(shortcut, " 1.1 ");
			}
			// Parsing and reading the node's value both run inside the try, so a failure in either
			// step yields false.
			try
			{
				Evaluator eval = new Evaluator(eParserSyntax.cSharp ,false );
				Eval3.Node node = eval.Parse(t);
				node.value.ToString();
			}
			catch
			{
				return false;
			}
			return true;
		}
		
		public static bool GetDocType(string A_DocPrefix, out int A_nType, out int A_nSubType)
		{

			bool bRes = false;
			// Both tables are rebuilt on each call and keyed case-sensitively. "FSd" gives type 2
			// and subtype 1 and returns true, while "fsd" or an unknown prefix leaves both outputs
			// at -1 and returns false.
			Hashtable nTypes = new Hashtable();
			Hashtable nSubTypes = new Hashtable();
			//
			nTypes.Add("FZ",   1);
			nTypes.Add("FZz",  1);
			nTypes.Add("RZ",   3);
			nTypes.Add("FZr",  1);
			nTypes.Add("KFZ",  5);
			nTypes.Add("KFZn", 5);
			nTypes.Add("FS",   2);
			nTypes.Add("FSd",  2);
			nTypes.Add("FSzal",2);
			nTypes.Add("FSz",  2);
			nTypes.Add("RS",   4);
			nTypes.Add("KFS",  6);
			nTypes.Add("KFSn", 6);
			nTypes.Add("PA",   21);
			nTypes.Add("PAi",  21);
			nTypes.Add("PAf",  21);
			nTypes.Add("PAk",  21);
			nTypes.Add("ZW",   14);
			nTypes.Add("ZWn",  14);
			nTypes.Add("ZK",   16);
			//
			nSubTypes.Add("FZ",    0);
			nSubTypes.Add("FZz",   2);
			nSubTypes.Add("RZ",    0);
			nSubTypes.Add("FZr",   1);
			nSubTypes.Add("KFZ",   0);
			nSubTypes.Add("KFZn",  1);
			nSubTypes.Add("FS",    0);
			nSubTypes.Add("FSd",   1);
			nSubTypes.Add("FSzal", 3);
			nSubTypes.Add("FSz",   2);
			nSubTypes.Add("RS",    0);
			nSubTypes.Add("KFS",   0);
			nSubTypes.Add("KFSn",  1);
			nSubTypes.Add("PA",    0);
			nSubTypes.Add("PAi",   2);
			nSubTypes.Add("PAf",   1);
			nSubTypes.Add("PAk",   3);
			nSubTypes.Add("ZW",    0);
			nSubTypes.Add("ZWn",   1);
			nSubTypes.Add("ZK",    0);
			//
			A_nType = -1;
			A_nSubType = -1;
			if (nTypes.ContainsKey(A_DocPrefix) == false || nSubTypes.ContainsKey(A_DocPrefix) == false)
				return bRes;
			//
			int nValue;
			if (int.TryParse(nTypes[A_DocPrefix].ToString(), out nValue))
			{
				A_nType = nValue;
				if (int.TryParse(nSubTypes[A_DocPrefix].ToString(), out nValue))
				{
					A_nSubType = nValue;
					bRes = true;
				}
			}
			return bRes;
		}

		#region ***LOG***
		public static void WriteToLog(string text)
		{
			string logPath = Path.Combine(GetUserDataPath(), "GeneratorZD.log");
			if (File.Exists(logPath))
			{
				FileInfo fi = new FileInfo(logPath);
				// A log over 1048575 bytes is gzipped into a timestamped archive and deleted
				// before the new line is written, so that line starts a fresh file. If any step
				// throws, the error is swallowed and the old log is appended to.
				if (fi.Length > 1048575) // big log file
				{
					try
					{
						var destDir = Path.GetDirectoryName(logPath);
						string archiveFile = Path.Combine(destDir, String.Format("GeneratorZD_{0}.zip", DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss")));
						string logText = File.ReadAllText(logPath);
						CompressStringToFile(archiveFile, logText);
						//
						File.Delete(logPath);
					}
					catch (Exception)
					{
					}

				}
			}
			// delete too old archive files
			string[] archs = Directory.GetFiles(GetUserDataPath(), "GeneratorZD_*.zip");
			// Archives created before the day five days back are removed; a file that cannot be
			// deleted is skipped.
			foreach (string arch in archs)
			{
				FileInfo fi = new FileInfo(arch);
				if (DateTime.Today.AddDays(-5) > fi.CreationTime)
				{
					try
					{
						File.Delete(arch);						
					}
					catch (Exception)
					{
					}
				}
			}
			//
			TextWriter fil = new StreamWriter(logPath, true);
			// The writer opens in append mode and creates the file when it is missing, as it is
			// after rotation.
			try
			{
				fil.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text);
				fil.Close();
			}
			finally
			{
				if (fil != null)
					fil.Dispose();
			}
		}
		#endregion LOG
		
		public static string GetUserDataPath()
		{
			var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			folderPath  = Path.Combine(folderPath, DataInterface.AppId);
			// The folder is created on first use, so callers can write into it at once.
			if(!Directory.Exists(folderPath))
				Directory.CreateDirectory(folderPath);
			return folderPath;
		}
		
		/// <summary>
		/// Writes the text with gzip compression, so the output is a gzip stream despite the .zip
		/// name the log uses. The temp file only turns the text into bytes and is deleted once read.
		/// </summary>
		public static void CompressStringToFile(string fileName, string value)
		{
			var temp = Path.GetTempFileName();
			File.WriteAllText(temp, value);
			
			var bytes = new Byte[0];
			using (FileStream aSourceStream = new FileStream(temp, FileMode.Open))
			{
				bytes = new Byte[aSourceStream.Length];
				aSourceStream.Read(bytes, 0, (int)aSourceStream.Length);
			}
			File.Delete(temp);
			
			using (FileStream aFileStream = new FileStream(fileName, FileMode.Create))
			{
				using (GZipStream aGZipStream = new GZipStream(aFileStream, CompressionMode.Compress))
				{
					aGZipStream.Write(bytes, 0, bytes.Length);
				}
			}
			
		}
		
		#region "ComboBox"
		/// <summary>
		/// Items are compared by the string form of their Value, so 1 and "1" match. The first
		/// match wins, and no match leaves the selection as it was. Every item must be a ComboItem
		/// with a non-null Value.
		/// </summary>
		public static void SelectItem (ComboBox combo, object value)
		{
			for (int i =0; i < combo.Items.Count; i++)
			{
				if (((ComboItem)combo.Items[i]).Value.ToString() == value.ToString())
				{
					combo.SelectedIndex = i;
					return;
				}
			}
		}
		#endregion "ComboBox"

	}

}
