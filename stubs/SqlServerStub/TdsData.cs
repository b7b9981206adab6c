// Part of the SQL Server stand-in: reading TDS values sent by the client and writing the reply's
// tokens (COLMETADATA, ROW, DONE, ERROR, ENVCHANGE) with SQL Server's types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SqlServerStub
{
    /// <summary>
    /// Turns a request's bytes into parameter values and a SQLite result into reply tokens:
    /// TdsReader walks a message from a given offset, ColumnType chooses a SQL Server type for each
    /// result column, and TdsWriter builds the tokens in memory for the session to cut into
    /// packets. Only a few of SQL Server's types are covered, and a parameter of any other type
    /// throws.
    /// </summary>
    class TdsReader
    {
        private readonly byte[] _data;
        private int _position;

        public TdsReader(byte[] data, int position)
        {
            _data = data;
            _position = position;
        }

        public bool End
        {
            get { return _position >= _data.Length; }
        }

        public byte Byte()
        {
            return _data[_position++];
        }

        public int UShort()
        {
            int value = BitConverter.ToUInt16(_data, _position);
            _position += 2;
            return value;
        }

        public void Skip(int count)
        {
            _position += count;
        }

        public byte[] Bytes(int count)
        {
            var result = new byte[count];
            Array.Copy(_data, _position, result, 0, count);
            _position += count;
            return result;
        }

        public string BVarChar()
        {
            int length = Byte();
            return Encoding.Unicode.GetString(Bytes(length * 2));
        }

        /// <summary>Reads TYPE_INFO then the value, for each type that SqlClient's AddWithValue sends; null as null.</summary>
        public object TypedValue()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLTN
                case 0x6F: // DATETIMN
                    {
                        Byte();
                        int length = Byte();
                        return length == 0 ? null : Fixed(type, Bytes(length));
                    }
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    {
                        Byte();
                        Byte();
                        int scale = Byte();
                        int length = Byte();
                        if (length == 0)
                            return null;
                        bool positive = Byte() == 1;
                        // Only the low 12 magnitude bytes are kept, so a value wider than
                        // decimal's 96 bits loses its high part, where SQL Server keeps up to 38
                        // digits.
                        byte[] magnitude = Bytes(length - 1).Concat(new byte[16]).Take(12).ToArray();
                        return new decimal(BitConverter.ToInt32(magnitude, 0), BitConverter.ToInt32(magnitude, 4), BitConverter.ToInt32(magnitude, 8), !positive, (byte)scale);
                    }
                case 0xE7: // NVARCHAR
                    {
                        int max = UShort();
                        Skip(5);
                        byte[] bytes = max == 0xFFFF ? Plp() : Short();
                        return bytes == null ? null : Encoding.Unicode.GetString(bytes);
                    }
                case 0x63: // NTEXT, for long statement texts
                    {
                        Skip(9);
                        int length = BitConverter.ToInt32(Bytes(4), 0);
                        return length < 0 ? null : Encoding.Unicode.GetString(Bytes(length));
                    }
                case 0xA5: // VARBINARY
                    {
                        int max = UShort();
                        return max == 0xFFFF ? Plp() : Short();
                    }
                // Any other type code, such as a GUID parameter, throws InvalidDataException,
                // which closes the connection, where SQL Server accepts the type.
                default:
                    throw new InvalidDataException("Nieobsługiwany typ parametru 0x" + type.ToString("X2"));
            }
        }

        private byte[] Short()
        {
            int length = UShort();
            return length == 0xFFFF ? null : Bytes(length);
        }

        private byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(_data, _position);
            _position += 8;
            if (total == ulong.MaxValue)
                return null;
            var result = new MemoryStream();
            while (true)
            {
                int chunk = BitConverter.ToInt32(_data, _position);
                _position += 4;
                if (chunk == 0)
                    return result.ToArray();
                result.Write(_data, _position, chunk);
                _position += chunk;
            }
        }

        private static object Fixed(byte type, byte[] bytes)
        {
            switch (type)
            {
                case 0x26:
                    return bytes.Length == 1 ? bytes[0] : bytes.Length == 2 ? BitConverter.ToInt16(bytes, 0) : bytes.Length == 4 ? BitConverter.ToInt32(bytes, 0) : (object)BitConverter.ToInt64(bytes, 0);
                case 0x68:
                    return bytes[0] != 0;
                case 0x6D:
                    return bytes.Length == 4 ? BitConverter.ToSingle(bytes, 0) : BitConverter.ToDouble(bytes, 0);
                default:
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(bytes, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(bytes, 4) * 10 / 3.0));
            }
        }
    }

    /// <summary>The SQL Server type of a result column: from its declared type, else from its values.</summary>
    class ColumnType
    {
        public string Name;
        public byte Type;
        public int Length;
        public int Precision;
        public int Scale;
        public bool Plp;

        public static ColumnType For(string name, string declared, IEnumerable<object> values)
        {
            var column = new ColumnType { Name = name };
            string d = (declared ?? string.Empty).ToUpperInvariant();
            if (d.Length == 0)
            {
                // A column with no declared type, as for an expression, is typed from its values,
                // and one with no non-null value becomes INT, where SQL Server types it from the
                // expression itself.
                var kinds = values.Where(x => x != null && !(x is DBNull)).Select(x => x.GetType()).Distinct().ToList();
                d = kinds.Contains(typeof(string)) ? "NVARCHAR" : kinds.Contains(typeof(byte[])) ? "VARBINARY"
                    : kinds.Contains(typeof(double)) ? "FLOAT" : kinds.Contains(typeof(decimal)) ? "DECIMAL(19,4)"
                    : values.Any(x => x is long && ((long)x > int.MaxValue || (long)x < int.MinValue)) ? "BIGINT" : "INT";
            }
            if (d.Contains("BIGINT")) { column.Type = 0x26; column.Length = 8; }
            else if (d.Contains("SMALLINT") || d.Contains("TINYINT")) { column.Type = 0x26; column.Length = 2; }
            else if (d.Contains("INT")) { column.Type = 0x26; column.Length = 4; }
            else if (d.Contains("BIT")) { column.Type = 0x68; column.Length = 1; }
            else if (d.Contains("DEC") || d.Contains("NUMERIC") || d.Contains("MONEY"))
            {
                column.Type = 0x6A;
                column.Length = 17;
                // Precision is always reported as 38, and scale is 4 unless the declaration names
                // one, where SQL Server reports the column's own precision and scale.
                column.Precision = 38;
                column.Scale = 4;
                var match = System.Text.RegularExpressions.Regex.Match(d, @"\(\s*(\d+)\s*,\s*(\d+)\s*\)");
                if (match.Success)
                    column.Scale = int.Parse(match.Groups[2].Value);
            }
            else if (d.Contains("FLOAT") || d.Contains("REAL") || d.Contains("DOUBLE")) { column.Type = 0x6D; column.Length = 8; }
            else if (d.Contains("DATE") || d.Contains("TIME")) { column.Type = 0x6F; column.Length = 8; }
            else if (d.Contains("BINARY") || d.Contains("IMAGE") || d.Contains("BLOB")) { column.Type = 0xA5; column.Plp = true; }
            else
            {
                column.Type = 0xE7;
                // Text is reported as 8000 bytes, or as max when any value is longer than 4000
                // characters, rather than the declared length that SQL Server reports.
                column.Plp = values.Any(x => x is string && ((string)x).Length > 4000);
            }
            return column;
        }
    }

    class TdsWriter
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private readonly MemoryStream _data = new MemoryStream();

        public int Length
        {
            get { return (int)_data.Length; }
        }

        public byte[] ToArray()
        {
            return _data.ToArray();
        }

        public void Byte(byte value)
        {
            _data.WriteByte(value);
        }

        public void Bytes(byte[] value)
        {
            _data.Write(value, 0, value.Length);
        }

        public void UShort(int value)
        {
            Bytes(BitConverter.GetBytes((ushort)value));
        }

        public void BVarChar(string value)
        {
            Byte((byte)value.Length);
            Bytes(Encoding.Unicode.GetBytes(value));
        }

        public void UsVarChar(string value)
        {
            UShort(value.Length);
            Bytes(Encoding.Unicode.GetBytes(value));
        }

        public void Done(int status, long count)
        {
            Byte(0xFD);
            UShort(status);
            UShort(0xC1);
            Bytes(BitConverter.GetBytes(count));
        }

        public void Error(int number, byte severity, string message)
        {
            var token = new TdsWriter();
            token.Bytes(BitConverter.GetBytes(number));
            token.Byte(1);
            token.Byte(severity);
            token.UsVarChar(message);
            token.BVarChar("SqlServerStub");
            token.BVarChar("");
            token.Bytes(BitConverter.GetBytes(1));
            Byte(0xAA);
            UShort(token.Length);
            Bytes(token.ToArray());
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var token = new TdsWriter();
            token.Byte(type);
            token.BVarChar(newValue);
            token.BVarChar(oldValue);
            Byte(0xE3);
            UShort(token.Length);
            Bytes(token.ToArray());
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3);
            UShort(3 + newValue.Length + oldValue.Length);
            Byte(type);
            Byte((byte)newValue.Length);
            Bytes(newValue);
            Byte((byte)oldValue.Length);
            Bytes(oldValue);
        }

        public void ColumnMetadata(IList<ColumnType> columns)
        {
            Byte(0x81);
            UShort(columns.Count);
            foreach (var column in columns)
            {
                Bytes(new byte[4]);
                UShort(0x0009); // nullable, updatable unknown
                Byte(column.Type);
                switch (column.Type)
                {
                    case 0x6A:
                        Byte((byte)column.Length);
                        Byte((byte)column.Precision);
                        Byte((byte)column.Scale);
                        break;
                    case 0xE7:
                        UShort(column.Plp ? 0xFFFF : 8000);
                        Bytes(Collation);
                        break;
                    case 0xA5:
                        UShort(0xFFFF);
                        break;
                    default:
                        Byte((byte)column.Length);
                        break;
                }
                BVarChar(column.Name);
            }
        }

        public void Row(IList<ColumnType> columns, object[] values)
        {
            Byte(0xD1);
            for (int i = 0; i < columns.Count; i++)
                Value(columns[i], values[i] is DBNull ? null : values[i]);
        }

        private void Value(ColumnType column, object value)
        {
            switch (column.Type)
            {
                case 0x26:
                    if (value == null) { Byte(0); return; }
                    long number = value is string ? long.Parse((string)value) : Convert.ToInt64(value);
                    Byte((byte)column.Length);
                    Bytes(BitConverter.GetBytes(number).Take(column.Length).ToArray());
                    return;
                case 0x68:
                    if (value == null) { Byte(0); return; }
                    Byte(1);
                    Byte((byte)(Convert.ToBoolean(value) ? 1 : 0));
                    return;
                case 0x6D:
                    if (value == null) { Byte(0); return; }
                    Byte(8);
                    Bytes(BitConverter.GetBytes(Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture)));
                    return;
                case 0x6A:
                    {
                        if (value == null) { Byte(0); return; }
                        decimal d = Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
                        decimal scaled = Math.Abs(Math.Round(d, column.Scale)) * (decimal)Math.Pow(10, column.Scale);
                        int[] bits = decimal.GetBits(decimal.Truncate(scaled));
                        Byte(17);
                        Byte((byte)(d < 0 ? 0 : 1));
                        Bytes(BitConverter.GetBytes(bits[0]));
                        Bytes(BitConverter.GetBytes(bits[1]));
                        Bytes(BitConverter.GetBytes(bits[2]));
                        Bytes(new byte[4]);
                        return;
                    }
                case 0x6F:
                    {
                        if (value == null) { Byte(0); return; }
                        DateTime date = value is DateTime ? (DateTime)value : DateTime.Parse(value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        TimeSpan span = date - new DateTime(1900, 1, 1);
                        Byte(8);
                        Bytes(BitConverter.GetBytes((int)Math.Floor(span.TotalDays)));
                        Bytes(BitConverter.GetBytes((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 3 / 10)));
                        return;
                    }
                case 0xA5:
                    Plp(value == null ? null : value is byte[] ? (byte[])value : Encoding.UTF8.GetBytes(value.ToString()));
                    return;
                default:
                    byte[] text = value == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                    if (column.Plp)
                        Plp(text);
                    else if (text == null)
                        UShort(0xFFFF);
                    else
                    {
                        UShort(text.Length);
                        Bytes(text);
                    }
                    return;
            }
        }

        private void Plp(byte[] value)
        {
            if (value == null)
            {
                Bytes(BitConverter.GetBytes(ulong.MaxValue));
                return;
            }
            Bytes(BitConverter.GetBytes((ulong)value.Length));
            if (value.Length > 0)
            {
                Bytes(BitConverter.GetBytes(value.Length));
                Bytes(value);
            }
            Bytes(BitConverter.GetBytes(0));
        }
    }
}
