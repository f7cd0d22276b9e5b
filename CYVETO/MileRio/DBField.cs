/*
 * Holds one database value whose type comes from a fixed set of six wrapper types. Each type has
 * its own backing field, and a type-name string decides which field Value reads and writes. The
 * typed properties store a wrapper directly and switch the type name, while Value converts any
 * object through its string form into the wrapper of the current type. String values can be
 * limited by MaxLength. Failures are raised as private nested exception classes, which callers
 * outside the class can only catch as Exception.
 */
using System;
using System.Windows;

namespace CYVETO.MileRio
{
    //--------------------------------------------------
    // Validační pole pro moznost pouzit validatory
    //--------------------------------------------------
    [Serializable]
    public class DBField
    {
        /// <summary>
        /// Allowed type names. The constructor and the DataType setter reject any other name with
        /// UnsupportedDataType, while the typed setters below write these same names directly
        /// without the check.
        /// </summary>
        private string[] dataTypes = new string[] { "DBBool", "DBDateTime", "DBDecimal", "DBGuid", "DBInt", "DBString" };

        private string dataType = null;

        /// <summary>
        /// Each wrapper starts from a null string through its conversion from string, so all six
        /// exist before any type is chosen.
        /// </summary>
        private DBBool boolvalue = (string)null;
        private DBDateTime datetimevalue = (string)null;
        private DBDecimal decimalvalue = (string)null;
        private DBGuid guidvalue = (string)null;
        private DBInt intvalue = (string)null;
        private DBString stringvalue = (string)null;

        /// <summary>
        /// Zero or less means string values have no length limit.
        /// </summary>
        private int maxLength = 0;

        public DBField()
        {
        }

        public DBField(string value)
        {
            checkDataType(value);
            dataType = value;
        }

        private void checkDataType(string svalue)
        {
            if (Array.IndexOf(dataTypes, svalue) < 0)
                throw new UnsupportedDataType();
        }

        public string DataType
        {
            set
            {
                checkDataType(value);
                dataType = value;
            }

            get { return dataType; }
        }

        /// <summary>
        /// Runs before the string is stored, so an over-long value leaves the previous one in
        /// place. Example: with MaxLength 5, a six-character value throws OutOfMaxLength. Lowering
        /// MaxLength later does not recheck a string already stored.
        /// </summary>
        private void checkMaxLength(DBString svalue)
        {
            if (maxLength > 0)
                if (maxLength < svalue.Length)
                    throw new OutOfMaxLength();
        }

        public DBBool DBBool
        {
            set
            {
                dataType = "DBBool";
                boolvalue = value;
            }

            get { return boolvalue; }
        }

        public DBDateTime DBDateTime
        {
            set
            {
                dataType = "DBDateTime";
                datetimevalue = value;
            }

            get { return datetimevalue; }
        }

        public DBDecimal DBDecimal
        {
            set
            {
                dataType = "DBDecimal";
                decimalvalue = value;
            }

            get { return decimalvalue; }
        }

        public DBGuid DBGuid
        {
            set
            {
                dataType = "DBGuid";
                guidvalue = value;
            }

            get { return guidvalue; }
        }

        public DBInt DBInt
        {
            set
            {
                dataType = "DBInt";
                intvalue = value;
            }

            get { return intvalue; }
        }

        public DBString DBString
        {
            set
            {
                checkMaxLength(value);

                dataType = "DBString";
                stringvalue = value;
            }
            get { return stringvalue; }
        }

        public int MaxLength
        {
            set { maxLength = value; }

            get { return maxLength; }
        }

        public object Value
        {
            set
            {
                // While dataType is still null the switch falls to default and throws
                // InvalidDataType. A type must therefore be set first, through the constructor,
                // DataType or a typed property.
                switch (dataType)
                {
                    case "DBBool":
                        boolvalue = value.ToString();
                        break;
                    case "DBDateTime":
                        datetimevalue = value.ToString();
                        break;
                    case "DBDecimal":
                        decimalvalue = value.ToString();
                        break;
                    case "DBGuid":
                        guidvalue = value.ToString();
                        break;
                    case "DBInt":
                        intvalue = value.ToString();
                        break;
                    case "DBString":
                        // The string form is converted to the string wrapper once for the length
                        // check and again for storage.
                        checkMaxLength(value.ToString());
                        stringvalue = value.ToString();
                        break;
                    default:
                        throw new InvalidDataType();
                }
            }
            get
            {
                switch (dataType)
                {
                    case "DBBool":
                        return boolvalue.Value;
                    case "DBDateTime":
                        return datetimevalue.Value;
                    case "DBDecimal":
                        return decimalvalue.Value;
                    case "DBGuid":
                        return guidvalue.Value;
                    case "DBInt":
                        return intvalue.Value;
                    case "DBString":
                        return stringvalue.Value;
                    // With no type chosen the getter yields DBNull.Value instead of throwing, so
                    // ToString then returns the text of DBNull.
                    default:
                        return DBNull.Value;
                }
            }
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        private class OutOfMaxLength : Exception
        {
            public OutOfMaxLength() { }
        }

        private class InvalidDataType : Exception
        {
            public InvalidDataType() { }
        }

        private class UnsupportedDataType : Exception
        {
            public UnsupportedDataType() { }
        }
    }
}
