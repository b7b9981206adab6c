/*
 * Declares the enumerations shared across the program; only RodzajTowaru is a bit-flag set whose
 * values can be combined.
 */
using System;

namespace GeneratorZD
{
    public enum JednMiary
    {
        Podstawowa,
        Sprzedazy,
        Zakupu
    }

    [Flags]
    public enum RodzajTowaru
    {
        None = 0,
        /// <summary>
        /// Each kind is a distinct power of two, so a combination such as Towar | Usluga gives 3
        /// and stays unambiguous.
        /// </summary>
        Towar = 1,
        Usluga = 2,
        Opakowanie = 4,
        Komplet = 8,
        // 1 + 2 + 4 + 8
        Wszystkie = 15
    }

    public enum ExportTypeEnum
    {
        None,
        CSV,
        XLSX
    }

    public enum PriceType
    {
        Netto,
        Brutto
    }

    public enum ColumnType
    {
        String,
        Int,
        Decimal,
        Image,
        Money
    }
}
