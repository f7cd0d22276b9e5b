using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Summary description for cStruct_DBF.
    /// </summary>
    public class DBF_struct
    {
        /// <summary>
        /// Holds no state; only the default constructor is defined.
        /// </summary>
        public DBF_struct()
        {
        }
    }


    /// <summary>
    /// Popisuje pole dbf souboru
    /// </summary>
    [Serializable()]
    public struct FieldDescription
    {
        /// <summary>
        /// Název ve struktuře dbf souboru
        /// </summary>
        public string FieldName;

        /// <summary>
        /// Název ve sloupci DataTable
        /// </summary>
        public string DtColumnName;

        /// <summary>
        /// Typ pole, viz uložení typů dbf
        /// </summary>
        public char FieldType;

        /// <summary>
        /// Délka pole ve znacích (včetně desetinných znaků)
        /// </summary>
        public short FieldLen;

        /// <summary>
        /// Stejný symbol v názvu sloupce ve výstupní tabulce, v DBF se nepoužívá
        /// </summary>
        public short Count;


        /// <summary>
        /// Viz členské proměnné
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="dtColumnName"></param>
        /// <param name="fieldType"></param>
        /// <param name="fieldLen"></param>
        /// <param name="count">Výchozí hodnotou je 0, zvyšuje se při duplicitě názvu</param>
        public FieldDescription(string fieldName, string dtColumnName, char fieldType, short fieldLen, short count)
        {
            this.FieldName = fieldName;
            this.DtColumnName = dtColumnName;
            this.FieldType = fieldType;
            this.FieldLen = fieldLen;
            // A count of 0 means the name has no duplicate yet; it goes up for each repeat.
            this.Count = count;
        }


        /// <summary>
        /// Zjednodušený konstruktor pro DBF - název sloupce je shodný s názvem pole
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldType"></param>
        /// <param name="fieldLen"></param>
        public FieldDescription(string fieldName, char fieldType, short fieldLen) : this(fieldName, fieldName, fieldType, fieldLen, 0) { }


        /// <summary>
        /// Zjednodušený konstruktor bez zadání count
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="dtColumnName"></param>
        /// <param name="fieldType"></param>
        /// <param name="fieldLen"></param>
        public FieldDescription(string fieldName, string dtColumnName, char fieldType, short fieldLen) : this(fieldName, dtColumnName, fieldType, fieldLen, 0) { }
    }
}
