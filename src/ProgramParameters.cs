using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using GeneratorZD.Properties;
using Microsoft.Win32;

namespace GeneratorZD
{
	public class ProgramParameters
	{
		public bool KontrahentZK { get; set; }

		public int KontrahentId { get; set; }

		public int TypTowaru { get; set; }

		public int IdKategoriiZK { get; set; }

		public int IdFlagiZK { get; set; }

		public PriceType TypCeny { get; set; }

		public JednMiary JednMiaryNaZK { get; set; }

		public List<ColumnDefinition> DefinicjeKolumn { get; set; } = new List<ColumnDefinition>();

		public List<ExportDefinition> ExportDefinitions { get; set; } = new List<ExportDefinition>();

		public ProgramParameters()
		{
			this.TypCeny = PriceType.Brutto;
			this.JednMiaryNaZK = JednMiary.Zakupu;
		}

		public List<ColumnDefinition> GetDefaultColumns(SqlConnection connection)
		{
			List<ColumnDefinition> list = new List<ColumnDefinition>();
			int lp = 0;
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "a",
				Name = "Rodzaj",
				Title = "Rodzaj",
				DbName = "w_rodzaj",
				Visible = false,
				Type = ColumnType.String,
				Width = 30
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "b",
				Name = "Symbol",
				Title = "Symbol",
				DbName = "w_symbol",
				Visible = false,
				Type = ColumnType.String,
				Width = 100
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "c",
				Name = "Nazwa",
				Title = "Nazwa",
				DbName = "w_nazwa",
				Visible = false,
				Type = ColumnType.String,
				Width = 150
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "d",
				Name = "Uwagi",
				Title = "Uwagi",
				DbName = "w_uwagi",
				Visible = false,
				Type = ColumnType.String,
				Width = 100
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "e",
				Name = "Grupa",
				Title = "Grupa",
				DbName = "w_grupa",
				Visible = false,
				Type = ColumnType.String,
				Width = 80
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "f",
				Name = "PKWiU",
				Title = "PKWiU",
				DbName = "w_pkwiu",
				Visible = false,
				Type = ColumnType.String,
				Width = 50
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "g",
				Name = "StawkaVAT",
				Title = "Stawka VAT",
				DbName = "w_stawkavat",
				Visible = false,
				Type = ColumnType.String,
				Width = 50
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "h",
				Name = "Jm",
				Title = "Jm",
				DbName = "w_jm",
				Visible = false,
				Type = ColumnType.String,
				Width = 30
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "i",
				Name = "PodstawowyDostawca",
				Title = "Podstawowy dostawca",
				DbName = "w_podstdostawca",
				Visible = false,
				Type = ColumnType.String,
				Width = 50
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "j",
				Name = "StanMinimalny",
				Title = "Stan minimalny",
				DbName = "w_stanminimalny",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 80,
				Shortcut = "B"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "k",
				Name = "AktualnyStan",
				Title = "Stan aktualny",
				DbName = "w_stanaktualny",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 80,
				Shortcut = "A"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "l",
				Name = "Rezerwa",
				Title = "Rezerwacja",
				DbName = "w_rezerwa",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "C"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "m",
				Name = "Dostepne",
				Title = "Dostępne",
				DbName = "w_dostepne",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "H"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "n",
				Name = "IloscZamowiona",
				Title = "Ilość zamówiona",
				DbName = "w_zamowione",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "I"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "o",
				Name = "ZamowieniaKlientow",
				Title = "Zamówienia klientów",
				DbName = "w_zamklient",
				Visible = false,
				Type = ColumnType.String,
				Width = 80
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "p",
				Name = "KupnoWartosc",
				Title = "Wartość zakupów",
				DbName = "w_kupnowartosc",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "D"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "q",
				Name = "SprzedazWartosc",
				Title = "Wartość sprzedaży",
				DbName = "w_sprzedazwartosc",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "E"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "r",
				Name = "KupnoIlosc",
				Title = "Ilość zakupiona",
				DbName = "w_kupnoilosc",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "F"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "s",
				Name = "SprzedazIlosc",
				Title = "Ilość sprzedana",
				DbName = "w_sprzedazilosc",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "G"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "t",
				Name = "WczesniejZamowione",
				Title = "Ilość wcześniej zamówiona",
				DbName = "w_wczesniejzamowione",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "J"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "u",
				Name = "RezerwacjaZK",
				Title = "Rezerwacja ZK",
				DbName = "w_rezerwazk",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "K"
			});
			using (SqlCommand sqlCommand = connection.CreateCommand())
			{
				sqlCommand.CommandText = "SELECT twp_Nazwa1,twp_Nazwa2,twp_Nazwa3,twp_Nazwa4,twp_Nazwa5,twp_Nazwa6,twp_Nazwa7,twp_Nazwa8 FROM tw_Parametr";
				using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
				{
					if (sqlDataReader.Read())
					{
						for (int i = 0; i < 8; i++)
						{
							if (!string.IsNullOrEmpty(sqlDataReader.GetString(i)))
							{
								list.Add(new ColumnDefinition
								{
									Lp = --lp,
									Id = string.Format("v{0}", i + 1),
									Name = sqlDataReader.GetName(i),
									Title = sqlDataReader.GetString(i),
									DbName = string.Format("tw_Pole{0}", i + 1),
									Visible = false,
									Type = ColumnType.Decimal,
									Width = 50,
									Shortcut = string.Format("PW{0}", i + 1)
								});
							}
						}
					}
					sqlDataReader.Close();
				}
				sqlCommand.CommandText = "SELECT pwp_Pole, pwp_Nazwa, pwp_Typ FROM pw_Pole";
				sqlCommand.CommandText += " WHERE pwp_TypObiektu = -14 AND pwp_Typ IN (2,4)";
				using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
				{
					while (sqlDataReader.Read())
					{
						string fieldName = sqlDataReader.GetString(0);
						list.Add(new ColumnDefinition
						{
							Lp = --lp,
							Id = ((sqlDataReader.GetInt32(2) == 2) ? "x" : "y") + fieldName.Substring(fieldName.Length - 2),
							Name = fieldName,
							Title = sqlDataReader.GetString(1),
							DbName = fieldName,
							Visible = false,
							Type = ((sqlDataReader.GetInt32(2) == 2) ? ColumnType.Int : ColumnType.Money),
							Width = 50,
							Shortcut = ((sqlDataReader.GetInt32(2) == 2) ? "PL" : "PK") + fieldName.Substring(fieldName.Length - 2).TrimStart('0')
						});
					}
					sqlDataReader.Close();
				}
				sqlCommand.CommandText = "SELECT pwp_Pole, pwp_Nazwa, pwp_Typ FROM pw_Pole";
				sqlCommand.CommandText += " WHERE pwp_TypObiektu = -14 AND pwp_Typ IN (3)";
				using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
				{
					while (sqlDataReader.Read())
					{
						string fieldName = sqlDataReader.GetString(0);
						list.Add(new ColumnDefinition
						{
							Lp = --lp,
							Id = "z" + fieldName.Substring(fieldName.Length - 2),
							Name = fieldName,
							Title = sqlDataReader.GetString(1),
							DbName = fieldName,
							Visible = false,
							Type = ColumnType.String,
							Width = 50
						});
					}
					sqlDataReader.Close();
				}
			}
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "A",
				Name = "w_Ilosc",
				Title = "Ilość do zamówienia",
				DbName = "w_ilosc",
				Visible = true,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "Z",
				LockVisibility = true
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "B",
				Name = "w_Image",
				Title = "Zdjęcie",
				DbName = "w_image",
				Visible = false,
				Type = ColumnType.Image,
				Width = 50
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "C",
				Name = "SymbolUDostawcy",
				Title = "Symbol u dostawcy",
				DbName = "w_dostsymbol",
				Visible = false,
				Type = ColumnType.String,
				Width = 100
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "D",
				Name = "MasaBrutto",
				Title = "Masa brutto",
				DbName = "w_masabrutto",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "E",
				Name = "MasaNetto",
				Title = "Masa netto",
				DbName = "w_masanetto",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "F",
				Name = "Opis",
				Title = "Opis",
				DbName = "w_opis",
				Visible = false,
				Type = ColumnType.String,
				Width = 150
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "R0",
				Name = "Ruch0",
				Title = "Ruch na dziś",
				DbName = "w_Ruch0",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "R0"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "R7",
				Name = "Ruch7",
				Title = "Ruch z ostatnich 7 dni",
				DbName = "w_Ruch7",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "R7"
			});
			list.Add(new ColumnDefinition
			{
				Lp = --lp,
				Id = "R14",
				Name = "Ruch14",
				Title = "Ruch z ostatnich 14 dni",
				DbName = "w_Ruch14",
				Visible = false,
				Type = ColumnType.Decimal,
				Width = 50,
				Shortcut = "R14"
			});
			return list;
		}

		public void Read(SqlConnection connection)
		{
			using (SqlCommand sqlCommand = connection.CreateCommand())
			{
				sqlCommand.CommandText = "SELECT adr_Telefon, adr_Faks, adr_Kod, adr_Skrytka, adr_NrDomu, adr_NrLokalu, adr_Poczta FROM adr__Ewid WHERE (adr_Symbol LIKE @Symbol)";
				sqlCommand.Parameters.AddWithValue("@Symbol", DataInterface.AppId);
				using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
				{
					if (sqlDataReader.Read())
					{
						int value = 1;
						if (!sqlDataReader.IsDBNull(0))
						{
							int.TryParse(sqlDataReader.GetString(0), out value);
						}
						this.TypCeny = ((value == 0) ? PriceType.Netto : PriceType.Brutto);
						this.KontrahentId = 0;
						value = 0;
						if (!sqlDataReader.IsDBNull(1))
						{
							int.TryParse(sqlDataReader.GetString(1), out value);
						}
						this.KontrahentId = value;
						this.KontrahentZK = false;
						value = 0;
						if (!sqlDataReader.IsDBNull(2))
						{
							int.TryParse(sqlDataReader.GetString(2), out value);
						}
						this.KontrahentZK = (value == 1);
						this.JednMiaryNaZK = JednMiary.Zakupu;
						value = (int)JednMiary.Zakupu;
						if (!sqlDataReader.IsDBNull(3))
						{
							int.TryParse(sqlDataReader.GetString(3), out value);
						}
						JednMiary jednMiaryNaZK;
						switch (value)
						{
						case 1:
							jednMiaryNaZK = JednMiary.Sprzedazy;
							break;
						case 0:
							jednMiaryNaZK = JednMiary.Podstawowa;
							break;
						default:
							jednMiaryNaZK = JednMiary.Zakupu;
							break;
						}
						this.JednMiaryNaZK = jednMiaryNaZK;
						this.TypTowaru = 0;
						value = 0;
						if (!sqlDataReader.IsDBNull(4))
						{
							int.TryParse(sqlDataReader.GetString(4), out value);
						}
						this.TypTowaru = value;
						this.IdKategoriiZK = 0;
						value = 0;
						if (!sqlDataReader.IsDBNull(5))
						{
							int.TryParse(sqlDataReader.GetString(5), out value);
						}
						this.IdKategoriiZK = value;
						this.IdFlagiZK = 0;
						value = 0;
						if (!sqlDataReader.IsDBNull(6))
						{
							int.TryParse(sqlDataReader.GetString(6), out value);
						}
						this.IdFlagiZK = value;
					}
					sqlDataReader.Close();
				}
			}
			this.DefinicjeKolumn.Clear();
			List<ColumnDefinition> defaultColumns = this.GetDefaultColumns(connection);
			this.DefinicjeKolumn.AddRange(defaultColumns);
			string keyName = DataInterface.AppRegistryPath + "\\Parametry";
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(keyName, true);
			if (registryKey == null)
			{
				registryKey = Registry.CurrentUser.CreateSubKey(keyName);
			}
			if (registryKey != null)
			{
				foreach (ColumnDefinition columnDefinition in this.DefinicjeKolumn)
				{
					int value = 0;
					int.TryParse(registryKey.GetValue(columnDefinition.Name, columnDefinition.Visible ? 1 : 0).ToString(), out value);
					columnDefinition.Visible = (value != 0);
					int.TryParse(registryKey.GetValue(columnDefinition.Name + "Lp", columnDefinition.Lp).ToString(), out value);
					columnDefinition.Lp = value;
					if (columnDefinition.Id[0] == 'v' && registryKey.GetValue(columnDefinition.Name + "Type", "Decimal").ToString() == "String")
					{
						columnDefinition.Type = ColumnType.String;
						columnDefinition.Shortcut = string.Empty;
					}
				}
				registryKey.Close();
			}
			int lp = 0;
			foreach (ColumnDefinition columnDefinition in from x in this.DefinicjeKolumn
			where x.Lp > 0
			orderby x.Lp
			select x)
			{
				columnDefinition.Lp = ++lp;
			}
			foreach (ColumnDefinition columnDefinition in from x in this.DefinicjeKolumn
			where x.Lp <= 0
			orderby x.Lp descending
			select x)
			{
				columnDefinition.Lp = ++lp;
			}
			this.DefinicjeKolumn = (from x in this.DefinicjeKolumn
			orderby x.Lp
			select x).ToList();
			this.ExportDefinitions.Clear();
			using (SqlCommand sqlCommand = connection.CreateCommand())
			{
				sqlCommand.CommandText = "SELECT adr_Id, adr_Nazwa, adr_Kod, adr_Skrytka, adr_NazwaPelna FROM adr__Ewid";
				sqlCommand.CommandText += " WHERE (adr_Symbol LIKE @Symbol)";
				sqlCommand.CommandText += " ORDER BY adr_Id DESC";
				sqlCommand.Parameters.AddWithValue("@Symbol", DataInterface.ExportDefinitionId);
				using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
				{
					while (sqlDataReader.Read())
					{
						this.ExportDefinitions.Add(new ExportDefinition
						{
							Id = sqlDataReader.GetInt32(0),
							Name = sqlDataReader.GetString(1),
							ExportType = (ExportTypeEnum)Convert.ToInt32(sqlDataReader.GetString(2)),
							VisibleHeaders = (sqlDataReader.GetString(3) != "0"),
							Columns = (from x in sqlDataReader.GetString(4).Split(',')
							select defaultColumns.FirstOrDefault(y => y.Id == x) into x
							where x != null
							select x).ToList()
						});
					}
					sqlDataReader.Close();
				}
			}
		}

		public void Write(SqlConnection connection)
		{
			using (SqlCommand sqlCommand = connection.CreateCommand())
			using (sqlCommand.Transaction = connection.BeginTransaction())
			{
				sqlCommand.CommandText = "SELECT CASE WHEN ISNULL(MIN(adr_Id),0) > 0 THEN -1 ELSE MIN(adr_Id)-1 END AS w_id FROM adr__Ewid";
				int newId;
				int.TryParse(sqlCommand.ExecuteScalar().ToString(), out newId);
				sqlCommand.CommandText = "IF EXISTS(SELECT * FROM adr__Ewid WHERE adr_Symbol = @Symbol)";
				sqlCommand.CommandText += " UPDATE adr__Ewid SET adr_Telefon = @TypCeny, adr_Faks = @KontrahentId, adr_Kod = @KontrahentZK,";
				sqlCommand.CommandText += " adr_Skrytka = @JednSprzedazy, adr_NrDomu = @TypTowaru, adr_NrLokalu = @IdKategoriiZK, adr_Poczta = @IdFlagiZK WHERE (adr_Symbol = @Symbol)";
				sqlCommand.CommandText += " ELSE ";
				sqlCommand.CommandText += " INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Telefon, adr_Faks, adr_Kod, adr_Skrytka, adr_NrDomu, adr_NrLokalu, adr_Poczta, adr_Symbol)";
				sqlCommand.CommandText += " VALUES(@NewId,@NewId,@NewId,@TypCeny,@KontrahentId,@KontrahentZK,@JednSprzedazy,@TypTowaru,@IdKategoriiZK,@IdFlagiZK,@Symbol)";
				sqlCommand.Parameters.Clear();
				sqlCommand.Parameters.AddWithValue("@Symbol", DataInterface.AppId);
				sqlCommand.Parameters.AddWithValue("@NewId", newId--);
				sqlCommand.Parameters.AddWithValue("@TypCeny", ((int)this.TypCeny).ToString());
				sqlCommand.Parameters.AddWithValue("@KontrahentId", this.KontrahentId.ToString());
				sqlCommand.Parameters.AddWithValue("@KontrahentZK", this.KontrahentZK ? "1" : "0");
				sqlCommand.Parameters.AddWithValue("@JednSprzedazy", ((int)this.JednMiaryNaZK).ToString());
				sqlCommand.Parameters.AddWithValue("@TypTowaru", this.TypTowaru.ToString());
				sqlCommand.Parameters.AddWithValue("@IdKategoriiZK", this.IdKategoriiZK.ToString());
				sqlCommand.Parameters.AddWithValue("@IdFlagiZK", this.IdFlagiZK.ToString());
				sqlCommand.ExecuteNonQuery();
				sqlCommand.CommandText = "DELETE FROM adr__Ewid WHERE (adr_Symbol LIKE @Symbol)";
				sqlCommand.Parameters.Clear();
				sqlCommand.Parameters.AddWithValue("@Symbol", DataInterface.ExportDefinitionId);
				sqlCommand.ExecuteNonQuery();
				foreach (ExportDefinition exportDefinition in this.ExportDefinitions)
				{
					sqlCommand.CommandText = "INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_Kod, adr_Skrytka, adr_NazwaPelna, adr_Symbol)";
					sqlCommand.CommandText += " VALUES(@NewId,@NewId,@NewId,@Name,@ExportType,@VisibleHeaders,@Columns,@Symbol)";
					sqlCommand.Parameters.Clear();
					sqlCommand.Parameters.AddWithValue("@Symbol", DataInterface.ExportDefinitionId);
					sqlCommand.Parameters.AddWithValue("@NewId", newId--);
					sqlCommand.Parameters.AddWithValue("@Name", exportDefinition.Name);
					sqlCommand.Parameters.AddWithValue("@ExportType", ((int)exportDefinition.ExportType).ToString());
					sqlCommand.Parameters.AddWithValue("@VisibleHeaders", exportDefinition.VisibleHeaders ? "1" : "0");
					sqlCommand.Parameters.AddWithValue("@Columns", string.Join(",", from x in exportDefinition.Columns
					select x.Id));
					sqlCommand.ExecuteNonQuery();
				}
				sqlCommand.Transaction.Commit();
			}
			string keyName = DataInterface.AppRegistryPath + "\\Parametry";
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(keyName, true);
			if (registryKey == null)
			{
				registryKey = Registry.CurrentUser.CreateSubKey(keyName);
			}
			if (registryKey != null)
			{
				foreach (ColumnDefinition columnDefinition in this.DefinicjeKolumn)
				{
					registryKey.SetValue(columnDefinition.Name, columnDefinition.Visible ? 1 : 0);
					registryKey.SetValue(columnDefinition.Name + "Lp", columnDefinition.Lp);
					if (columnDefinition.Id[0] == 'v')
					{
						registryKey.SetValue(columnDefinition.Name + "Type", (columnDefinition.Type == ColumnType.String) ? "String" : "Decimal");
					}
				}
				registryKey.Close();
			}
		}
	}

	public class ColumnDefinition
	{
		public string Id { get; set; }

		public int Lp { get; set; }

		public string Title { get; set; }

		public string Name { get; set; }

		public bool Visible { get; set; }

		public string DbName { get; set; }

		public int Width { get; set; }

		public string Shortcut { get; set; }

		public ColumnType Type { get; set; }

		public bool LockVisibility { get; set; }
	}

	public class ExportDefinition
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public ExportTypeEnum ExportType { get; set; }

		public bool VisibleHeaders { get; set; }

		public List<ColumnDefinition> Columns { get; set; } = new List<ColumnDefinition>();
	}
}

namespace GeneratorZD.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (Resources.resourceMan == null)
				{
					Resources.resourceMan = new ResourceManager("GeneratorZD.Properties.Resources", typeof(Resources).Assembly);
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}
	}
}
