/*
 * Turns DataTable contents into SQL text: SQL Server INSERT statements, and for dBase/FoxPro a
 * CREATE TABLE statement plus an INSERT prefix and per-row value lists. Each string-returning
 * method wraps a TextWriter overload that does the work, collecting its output through a
 * StringWriter over a StringBuilder. Values are rendered by GetDBString or GetFoxDbString, which
 * both switch on the runtime type name; GetFoxDbString hands any type it does not handle to
 * GetDBString. The FoxPro insert is split in two: GetFoxInsertTypes builds the shared "INSERT INTO
 * name ( cols ) VALUES (" prefix once, and the caller writes it before each GetFoxInserts call,
 * which closes the parenthesis.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Linq;
using System.Globalization;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Sada statickych funkci pro konverze tabulek (DataTable) do pozadovaneho database formatu, jako jsou insertove dotazy, apod.
    /// 
    /// </summary>
    public sealed class cConvertTable
    {
        /// <summary>
        /// The constructor throws, so the class can never be instantiated, not even by reflection;
        /// every member is static.
        /// </summary>
        private cConvertTable() { throw new Exception(); }

        /// <summary>
        /// Pro insert dataTable do DB pomoci MS SQL insertovych dotazu.
        /// </summary>
        /// <param name="table">DataTable pro insert</param>
        /// <param name="tableName">Jmeno tabulky v DB, do ktere chceme data vlozit</param>
        public static string GetInserts(DataTable table, string tableName)
        {
            var result = new StringBuilder();
            // The StringWriter writes into result, so the builder holds all statements once the
            // overload returns.
            GetInserts(table, tableName, new StringWriter(result));
            return result.ToString();
        }

        /// <summary>
        /// Varianta zapisujici insertove dotazy do writeru.
        /// </summary>
        public static void GetInserts(DataTable table, string tableName, TextWriter writer)
        {
            // The column part is built once and reused for every row. Columns[0] is read without a
            // check, so a table with no columns throws here.
            var queryTemplate = new StringBuilder();
            queryTemplate.Append("INSERT INTO [dbo].[").Append(tableName).Append("] ( ");
            queryTemplate.Append(table.Columns[0].ColumnName);
            for (var i = 1; i < table.Columns.Count; i++)
            {
                queryTemplate.Append(", ");
                queryTemplate.Append(table.Columns[i].ColumnName);
            }
            queryTemplate.Append(" ) VALUES (");

            var query = queryTemplate.ToString();
            // Each row gives one statement on its own line; for columns Id and Name and a row (5,
            // "ab") in table T the output is INSERT INTO [dbo].[T] ( Id, Name ) VALUES (5, 'ab' ).
            foreach (var row in  table.Rows.Cast<DataRow>())
            {
                writer.Write(query);
                GetDBString(row[0, DataRowVersion.Current], writer);
                for (var i = 1; i < table.Columns.Count; i++)
                {
                    writer.Write(", ");
                    GetDBString(row[i, DataRowVersion.Current], writer);
                }
                writer.WriteLine(" )");
            }
        }

        /// <summary>
        /// Pridani _objektu_ (tj. ne jen skalarni hodnoty) do tabulky. Pouziti pro
        /// funkci GetInserts atp.
        /// </summary>
        /// <param name="obj">prvek z databaze</param>
        /// <param name="writer">vystupni stream</param>
        public static void GetDBString(object obj, TextWriter writer)
        {
            // Both null and DBNull become the bare keyword NULL, without quotes.
            if (obj == null || Convert.IsDBNull(obj))
            {
                writer.Write("NULL");
                return;
            }
            // Dispatch is on the short type name only, and any type not listed ends in the
            // exception of the default branch.
            switch (obj.GetType().Name)
            {
                case "Guid":
                case "String":
                    writer.Write("'");
                    // Text is trimmed, single quotes are removed rather than escaped, and each
                    // line feed becomes a comma; for example " it's\nok " is written as 'its,ok'.
                    writer.Write(obj.ToString().Trim().Replace("'", "").Replace(char10, ','));
                    writer.Write("'");
                    break;
                case "Int32":
                    writer.Write((int)obj);
                    break;
                case "Decimal":
                    // decimal.ToString uses the current culture, and replacing the comma turns a
                    // decimal comma such as 12,5 into 12.5.
                    writer.Write(((decimal)obj).ToString().Replace(",","."));
                    break;
                case "DateTime":
                    writer.Write("'");
                    // Only the date part is written, quoted and in day.month.year order; the time
                    // of day is dropped.
                    writer.Write(((DateTime)obj).ToString("dd.MM.yyyy"));
                    writer.Write("'");
                    break;
                case "Byte[]":
                    writer.Write("'");
                    // Byte arrays are read as ASCII text and then trimmed and cleaned the same way
                    // as strings.
                    var asciiText = Encoding.ASCII.GetString((byte[]) obj);
                    writer.Write(asciiText.Trim().Replace("'", "").Replace(char10, ','));
                    writer.Write("'");
                    break;
                default:
                    throw new Exception("*****Datatyp(" + obj.GetType() + ") pridat do zpracovani*****");
            }
        }


        /// <summary>
        /// Pro insert dataTable do DB pomoci dBase nebo FoxPro SQL insertovych dotazu.
        /// </summary>
        /// <param name="table">DataTable pro insert</param>
        public static string GetFoxProCreateTableQuery(DataTable table)
        {
            var result = new StringBuilder();
            GetFoxProCreateTableQuery(table, new StringWriter(result));
            return result.ToString();
        }

        public static void GetFoxProCreateTableQuery(DataTable table, TextWriter writer)
        {
            // For table T with an Int32 column Id and a String column Name of MaxLength 20, the
            // output is create table 'T' (Id I, Name char(20)).
            writer.Write("create table '");
            writer.Write(table.TableName);
            writer.Write("' (");
            for (int i = 0, count = table.Columns.Count; i < count; i++)
            {
                DataColumn col = table.Columns[i];
                String colName = col.ColumnName;
                // The check runs per column, so the columns before an over-long name have already
                // been written to the writer when the exception is thrown.
                if (colName.Length > 10)
                    throw new ArgumentException("Jmeno sloupce delsi nez 10 znaku ('" + colName + "')");

                writer.Write(colName);
                writer.Write(" ");
                GetFoxProDBType(col, writer);
                if (i < count - 1)
                    writer.Write(", ");
            }
            writer.Write(")");
        }

        public static void GetFoxProDBType(DataColumn col, TextWriter writer)
        {
            var type = col.DataType;
            var typeName = Type.GetTypeCode(type);
            var maxLength = col.MaxLength;
            // A Guid is stored as text of length 36, the length of its standard hyphenated string
            // form.
            if (type.Equals(typeof(Guid)))
            {
                typeName = TypeCode.String;
                maxLength = 36;
            }
            switch (typeName)
            {
                case TypeCode.String:
                    writer.Write("char(");
                    // MaxLength -1 means the DataColumn has no limit, which maps to 254; otherwise
                    // the length is capped at 254, so 300 gives char(254) and 20 gives char(20).
                    if (maxLength > -1)
                        writer.Write(Math.Min(maxLength, 254));
                    else
                        writer.Write("254");
                    writer.Write(")");
                    break;
                case TypeCode.Byte :
                case TypeCode.SByte :
                case TypeCode.Int16 :
                case TypeCode.UInt16 :
                case TypeCode.Int32 :
                case TypeCode.UInt32 :
                case TypeCode.Int64 :
                case TypeCode.UInt64 :
                // Boolean columns are created as integers, which is why GetFoxDbString writes them
                // as 1 or 0.
                case TypeCode.Boolean :
                    writer.Write("I");
                    break;
                case TypeCode.Single :
                case TypeCode.Double :
                    writer.Write("F(10.3)");
                    break;
                case TypeCode.Decimal :
                    writer.Write("F(17.3)");
                    break;
                case TypeCode.DateTime :
                    writer.Write("T");
                    break;
                default :
                    throw new Exception("*****Datatyp(" + type + ") pridat do zpracovani*****");
            }
        }

        /// <summary>
        /// Same column walk as GetInserts, but without the [dbo] schema or brackets and taking the
        /// name from table.TableName. Columns[0] is read unchecked, and the builder itself is
        /// returned so the caller can write it once per row.
        /// </summary>
        public static StringBuilder GetFoxInsertTypes(DataTable table)
        {
            var name = table.TableName;
            var queryTemplate = new StringBuilder();
            queryTemplate.Append("INSERT INTO ").Append(name).Append(" ( ");
            queryTemplate.Append(table.Columns[0].ColumnName);
            for (var i = 1; i < table.Columns.Count; i++)
            {
                queryTemplate.Append(", ");
                queryTemplate.Append(table.Columns[i].ColumnName);
            }
            queryTemplate.Append(" ) VALUES (");

            return queryTemplate;
        }

        /// <summary>
        /// Writes only the value list and the closing parenthesis of one row; the caller must write
        /// the GetFoxInsertTypes prefix first, and no line end is written, unlike in GetInserts.
        /// </summary>
        public static void GetFoxInserts(DataRow row, TextWriter writer)
        {
                GetFoxDbString(row[0, DataRowVersion.Current], writer);
                for (int i = 1, count = row.Table.Columns.Count; i < count; i++)
                {
                    writer.Write(", ");
                    GetFoxDbString(row[i, DataRowVersion.Current], writer);
                }
                writer.Write(")");
        }

        public static void GetFoxDbString(object obj, TextWriter writer)
        {
            if (obj == null || Convert.IsDBNull(obj))
            {
                writer.Write("NULL");
                return;
            }
            // Text, Guid, date, byte-array, Boolean and the numeric types of GetFoxProDBType get
            // FoxPro literals here; Int32 and Decimal go through the SQL Server formatting in
            // GetDBString.
            switch (obj.GetType().Name)
            {
                case "Guid":
                case "String":
                    writer.Write("\"");
                    // FoxPro strings are double-quoted, so double quotes are removed and line
                    // feeds become commas, the same way GetDBString treats single quotes.
                    writer.Write(obj.ToString().Trim().Replace("\"", "").Replace(char10, ','));
                    writer.Write("\"");
                    break;
                case "DateTime":
                    // The strict date literal form {^yyyy-MM-dd} is written, and the time of day
                    // is dropped.
                    writer.Write("{^");
                    writer.Write(((DateTime)obj).ToString("yyyy-MM-dd"));
                    writer.Write("}");
                    break;
                case "Byte[]":
                    writer.Write("\"");
                    var asciiText = Encoding.ASCII.GetString((byte[])obj);
                    writer.Write(asciiText.Trim().Replace("\"", "").Replace(char10, ','));
                    writer.Write("\"");
                    break;
                case "Boolean":
                    // Boolean columns are created as integers, so the value is written as 1 or 0.
                    writer.Write((bool)obj ? "1" : "0");
                    break;
                case "Byte":
                case "SByte":
                case "Int16":
                case "UInt16":
                case "UInt32":
                case "Int64":
                case "UInt64":
                    // The invariant culture keeps the digits independent of the thread culture.
                    writer.Write(Convert.ToString(obj, CultureInfo.InvariantCulture));
                    break;
                case "Single":
                case "Double":
                    // The format gives at most 16 decimal places with a point and no exponent, so
                    // 1.5 gives 1.5 and 2.0 gives 2.
                    writer.Write(((IFormattable)obj).ToString("0.################", CultureInfo.InvariantCulture));
                    break;
                default:
                    // Types that GetDBString does not know either end in its exception.
                    GetDBString(obj,writer);
                    break;
            }
        }

        /// <summary>
        /// The line-feed character (code 10) that both value writers replace with a comma.
        /// </summary>
        static private char char10 = Convert.ToChar(10);
    }
}
