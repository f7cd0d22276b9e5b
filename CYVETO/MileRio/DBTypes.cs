/*
 * Nullable database value types for Guid, string, DateTime, int, bool, decimal and long, each
 * holding an optional value and a flag for a value the user may not read. Each struct converts
 * from text through an implicit operator. Null and "" give Null, and the AccessDeny text gives a
 * denied value that also holds no value. DBHodnota shares that test, the text rendering and
 * decimal parsing among the structs. Value hands the content, or DBNull.Value, to data access
 * code. Equality compares both the value and the denied flag, so Null and a denied value are never
 * equal.
 */
using System;
using System.Globalization;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Sdilene pravidlo hodnot DB typu: null a "" jsou Null, text AccessDeny je hodnota bez prava cteni.
    /// Hodnota bez prava cteni je IsNull, jeji Value je DBNull.Value a ToString() vraci presne instanci
    /// AccessDeny (SmallBaseObject.IsAccesDenyProperty porovnava reference).
    /// </summary>
    internal static class DBHodnota
    {
        /// <summary>
        /// Each struct's public AccessDeny field is initialised from this constant, so all of them
        /// share this one string instance.
        /// </summary>
        internal const string AccessDeny = "*****";

        /// <summary>
        /// Typy, ktere text parsuji, poznaji i kopii textu AccessDeny (platnou hodnotou byt nemuze);
        /// DBString jen tutez instanci, aby uzivatelsky text "*****" zustal textem.
        /// </summary>
        internal static bool JeAccessDeny(string s)
        {
            // Value equality, so a copy of the text read from a database or built at run time also
            // counts as denied; null never matches.
            return s == AccessDeny;
        }

        internal static string Text(bool odepreno, object v)
        {
            // Denial wins over the value, so a denied value renders as AccessDeny even though it
            // holds nothing; Null renders as "" and anything else through its own ToString, which
            // for DateTime and decimal follows the current culture and for bool gives "True" or
            // "False".
            return odepreno ? AccessDeny : v == null ? "" : v.ToString();
        }

        internal static decimal ParseDecimal(string s)
        {
            decimal d;
            // Current culture first: with a culture whose decimal separator is a comma, "1,5"
            // gives 1.5 here.
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                return d;
            // Fallback for a dot separator: if the current culture rejects "1.5", the invariant
            // culture reads it as 1.5; text that neither culture accepts throws FormatException.
            return decimal.Parse(s, NumberStyles.Number, CultureInfo.InvariantCulture);
        }
    }

    [Serializable]
    public struct DBGuid : IEquatable<DBGuid>, IAvDataType
    {
        public static readonly string AccessDeny = DBHodnota.AccessDeny;
        /// <summary>
        /// The default struct: no value and not denied, the same thing that null or "" text
        /// produces.
        /// </summary>
        public static readonly DBGuid Null = new DBGuid();

        /// <summary>
        /// v is null both for Null and for a denied value; only odepreno tells the two apart.
        /// </summary>
        private readonly Guid? v;
        private readonly bool odepreno;

        public DBGuid(Guid value)
        {
            v = value;
            odepreno = false;
        }

        private DBGuid(string s)
        {
            odepreno = DBHodnota.JeAccessDeny(s);
            // Denied and empty text skip the Guid constructor, which throws FormatException on any
            // other text it cannot read.
            v = odepreno || string.IsNullOrEmpty(s) ? (Guid?)null : new Guid(s);
        }

        /// <summary>
        /// True for a denied value as well, since it holds no guid.
        /// </summary>
        public bool IsNull { get { return v == null; } }
        public object Value { get { return v.HasValue ? (object)v.Value : DBNull.Value; } }
        /// <summary>
        /// Throws InvalidOperationException for Null or a denied value, like the explicit Guid
        /// conversion.
        /// </summary>
        public Guid ToGuid() { return v.Value; }

        /// <summary>Guid.Empty bere jako Null.</summary>
        public static DBGuid GetNullValue(DBGuid guid)
        {
            // Lifted comparison: Null (v null) is not equal to Guid.Empty and comes back
            // unchanged, as does a denied value.
            return guid.v == Guid.Empty ? Null : guid;
        }

        /// <summary>Null nebo nevyplneny text vrati Guid.Empty, jinak prevedeny guid.</summary>
        public static DBGuid GetNotNullValue(string guid)
        {
            // Goes through the string conversion, so the AccessDeny text is also IsNull and comes
            // back as Guid.Empty, dropping the denial; unreadable text throws from the Guid
            // constructor.
            DBGuid g = guid;
            return g.IsNull ? new DBGuid(Guid.Empty) : g;
        }

        public static implicit operator DBGuid(string s) { return new DBGuid(s); }
        public static implicit operator DBGuid(Guid g) { return new DBGuid(g); }
        public static explicit operator Guid(DBGuid g) { return g.v.Value; }
        public static bool operator ==(DBGuid a, DBGuid b) { return a.Equals(b); }
        public static bool operator !=(DBGuid a, DBGuid b) { return !a.Equals(b); }

        /// <summary>
        /// Nullable comparison: two Nulls are equal, while Null and a denied value differ in
        /// odepreno.
        /// </summary>
        public bool Equals(DBGuid other) { return v == other.v && odepreno == other.odepreno; }
        public override bool Equals(object obj) { return obj is DBGuid && Equals((DBGuid)obj); }
        /// <summary>
        /// Nullable.GetHashCode is 0 when there is no value, so Null hashes to 0 and a denied value
        /// to 1.
        /// </summary>
        public override int GetHashCode() { return v.GetHashCode() ^ (odepreno ? 1 : 0); }
        public override string ToString() { return DBHodnota.Text(odepreno, v); }
    }

    /// <summary>
    /// Both null and "" are stored as null, so a DBString never holds an empty string, and Length
    /// is 0 and Value is DBNull.Value for Null and denied values alike.
    /// </summary>
    [Serializable]
    public struct DBString : IEquatable<DBString>, IAvDataType
    {
        public static readonly string AccessDeny = DBHodnota.AccessDeny;
        public static readonly DBString Null = new DBString();
        /// <summary>
        /// Empty is the very same value as Null, because "" is stored as null.
        /// </summary>
        public static readonly DBString Empty = Null;

        private readonly string v;
        private readonly bool odepreno;

        private DBString(string s)
        {
            // Reference test instead of DBHodnota.JeAccessDeny: only the AccessDeny instance
            // itself, as returned by the explicit string conversion or by ToString of a denied
            // value, is denied; text equal to it but read or built at run time stays ordinary
            // text.
            odepreno = ReferenceEquals(s, DBHodnota.AccessDeny);
            v = odepreno || s == "" ? null : s;
        }

        public bool IsNull { get { return v == null; } }
        public object Value { get { return v != null ? (object)v : DBNull.Value; } }
        public int Length { get { return v == null ? 0 : v.Length; } }

        public DBString Replace(string oldValue, string newValue)
        {
            // Null and denied values come back as they are; otherwise the result goes back through
            // the implicit conversion, so replacing "ab" with "" in "ab" gives Null.
            return v == null ? this : (DBString)v.Replace(oldValue, newValue);
        }

        public DBString Replace(DBString oldValue, DBString newValue)
        {
            // Null or denied arguments pass a null string: a null oldValue makes string.Replace
            // throw ArgumentNullException when this value holds text, and a null newValue removes
            // each match.
            return Replace(oldValue.v, newValue.v);
        }

        public static implicit operator DBString(string s) { return new DBString(s); }

        /// <summary>Vraci to, z ceho hodnota vznikla: null pro Null, AccessDeny pro odeprenou.</summary>
        public static explicit operator string(DBString s) { return s.odepreno ? AccessDeny : s.v; }

        /// <summary>Spojuje jako string: Null je "", vysledek "" je Null.</summary>
        public static DBString operator +(DBString a, DBString b) { return a.v + b.v; }
        public static bool operator ==(DBString a, DBString b) { return a.Equals(b); }
        public static bool operator !=(DBString a, DBString b) { return !a.Equals(b); }

        /// <summary>
        /// string == compares ordinally and is case-sensitive, so "A" and "a" are different values.
        /// </summary>
        public bool Equals(DBString other) { return v == other.v && odepreno == other.odepreno; }
        public override bool Equals(object obj) { return obj is DBString && Equals((DBString)obj); }
        public override int GetHashCode() { return (v == null ? 0 : v.GetHashCode()) ^ (odepreno ? 1 : 0); }
        public override string ToString() { return DBHodnota.Text(odepreno, v); }
    }

    [Serializable]
    public struct DBDateTime : IEquatable<DBDateTime>, IAvDataType
    {
        public static readonly string AccessDeny = DBHodnota.AccessDeny;
        public static readonly DBDateTime Null = new DBDateTime();

        private readonly DateTime? v;
        private readonly bool odepreno;

        private DBDateTime(DateTime? value, bool odepreno)
        {
            v = value;
            this.odepreno = odepreno;
        }

        public bool IsNull { get { return v == null; } }
        public object Value { get { return v.HasValue ? (object)v.Value : DBNull.Value; } }
        /// <summary>
        /// Throws InvalidOperationException when there is no value, whether the value is Null or
        /// denied.
        /// </summary>
        public DateTime ToDateTime() { return v.Value; }

        public static implicit operator DBDateTime(string s)
        {
            bool odepreno = DBHodnota.JeAccessDeny(s);
            // DateTime.Parse reads the text in the current culture and throws FormatException on
            // text it cannot read.
            return new DBDateTime(odepreno || string.IsNullOrEmpty(s) ? (DateTime?)null : DateTime.Parse(s), odepreno);
        }

        public static implicit operator DBDateTime(DateTime d) { return new DBDateTime(d, false); }
        /// <summary>
        /// Implicit, yet it throws InvalidOperationException for Null or a denied value, so a plain
        /// assignment to DateTime can fail with no cast in sight.
        /// </summary>
        public static implicit operator DateTime(DBDateTime d) { return d.v.Value; }
        public static bool operator ==(DBDateTime a, DBDateTime b) { return a.Equals(b); }
        public static bool operator !=(DBDateTime a, DBDateTime b) { return !a.Equals(b); }
        /// <summary>
        /// Lifted comparison: when either side has no value, both &lt; and &gt; return false, so
        /// Null neither precedes nor follows any date.
        /// </summary>
        public static bool operator <(DBDateTime a, DBDateTime b) { return a.v < b.v; }
        public static bool operator >(DBDateTime a, DBDateTime b) { return a.v > b.v; }

        public bool Equals(DBDateTime other) { return v == other.v && odepreno == other.odepreno; }
        public override bool Equals(object obj) { return obj is DBDateTime && Equals((DBDateTime)obj); }
        public override int GetHashCode() { return v.GetHashCode() ^ (odepreno ? 1 : 0); }
        public override string ToString() { return DBHodnota.Text(odepreno, v); }
        /// <summary>Datum ve formátu (DateTime.ToString); Null dává "", odepřená hodnota AccessDeny.</summary>
        public string ToString(string format) { return odepreno ? AccessDeny : v == null ? "" : v.Value.ToString(format); }
    }

    [Serializable]
    public struct DBInt : IEquatable<DBInt>, IAvDataType
    {
        public static readonly string AccessDeny = DBHodnota.AccessDeny;
        public static readonly DBInt Null = new DBInt();

        private readonly int? v;
        private readonly bool odepreno;

        private DBInt(int? value, bool odepreno)
        {
            v = value;
            this.odepreno = odepreno;
        }

        public bool IsNull { get { return v == null; } }
        public object Value { get { return v.HasValue ? (object)v.Value : DBNull.Value; } }
        public int ToInt32() { return v.Value; }

        public static implicit operator DBInt(string s)
        {
            bool odepreno = DBHodnota.JeAccessDeny(s);
            // int.Parse uses the current culture and throws FormatException or OverflowException
            // for text that is not a whole number in range.
            return new DBInt(odepreno || string.IsNullOrEmpty(s) ? (int?)null : int.Parse(s), odepreno);
        }

        public static implicit operator DBInt(int i) { return new DBInt(i, false); }
        public static explicit operator int(DBInt i) { return i.v.Value; }
        /// <summary>
        /// Lifted addition: if either side has no value the sum is Null, and a denied operand also
        /// gives plain Null rather than a denied result; for example 2 + Null is Null, while 2 + 3
        /// is 5.
        /// </summary>
        public static DBInt operator +(DBInt a, DBInt b) { return new DBInt(a.v + b.v, false); }
        public static bool operator ==(DBInt a, DBInt b) { return a.Equals(b); }
        public static bool operator !=(DBInt a, DBInt b) { return !a.Equals(b); }
        /// <summary>
        /// Comparisons with Null or a denied value are false in both directions.
        /// </summary>
        public static bool operator <(DBInt a, DBInt b) { return a.v < b.v; }
        public static bool operator >(DBInt a, DBInt b) { return a.v > b.v; }

        public bool Equals(DBInt other) { return v == other.v && odepreno == other.odepreno; }
        public override bool Equals(object obj) { return obj is DBInt && Equals((DBInt)obj); }
        public override int GetHashCode() { return v.GetHashCode() ^ (odepreno ? 1 : 0); }
        public override string ToString() { return DBHodnota.Text(odepreno, v); }
    }

    /// <summary>
    /// Bez operatoru &amp;, true a false: &amp;&amp;, &amp;, ! a |= pracuji s bool. Null je jako false.
    /// </summary>
    [Serializable]
    public struct DBBool : IEquatable<DBBool>, IAvDataType
    {
        public static readonly string AccessDeny = DBHodnota.AccessDeny;
        public static readonly DBBool Null = new DBBool();
        /// <summary>
        /// Built through the implicit bool conversion, so True and False are ordinary values that
        /// are not denied.
        /// </summary>
        public static readonly DBBool True = true;
        public static readonly DBBool False = false;

        private readonly bool? v;
        private readonly bool odepreno;

        private DBBool(bool? value, bool odepreno)
        {
            v = value;
            this.odepreno = odepreno;
        }

        public bool IsNull { get { return v == null; } }
        public object Value { get { return v.HasValue ? (object)v.Value : DBNull.Value; } }
        /// <summary>
        /// Null and denied both read as false here, as they do in ToBoolean, AsBool and the
        /// implicit bool conversion.
        /// </summary>
        public bool IsTrue { get { return v == true; } }
        public bool ToBoolean() { return v == true; }
        public bool AsBool() { return v == true; }

        /// <summary>Prijima "1"/"0" z SQL i "True"/"False".</summary>
        public static implicit operator DBBool(string s)
        {
            bool odepreno = DBHodnota.JeAccessDeny(s);
            bool? b = null;
            if (!odepreno && !string.IsNullOrEmpty(s))
                b = s == "1" || (s != "0" && bool.Parse(s));
            return new DBBool(b, odepreno);
        }

        public static implicit operator DBBool(bool b) { return new DBBool(b, false); }
        public static implicit operator bool(DBBool b) { return b.v == true; }
        public static bool operator ==(DBBool a, DBBool b) { return a.Equals(b); }
        public static bool operator !=(DBBool a, DBBool b) { return !a.Equals(b); }

        public bool Equals(DBBool other) { return v == other.v && odepreno == other.odepreno; }
        public override bool Equals(object obj) { return obj is DBBool && Equals((DBBool)obj); }
        /// <summary>
        /// bool hashes true as 1 and false as 0, so a denied value (no value, hash 0) is marked
        /// with 4 and does not collide with True.
        /// </summary>
        public override int GetHashCode() { return v.GetHashCode() ^ (odepreno ? 4 : 0); }
        public override string ToString() { return DBHodnota.Text(odepreno, v); }
    }

    [Serializable]
    public struct DBDecimal : IEquatable<DBDecimal>, IAvDataType
    {
        /// <summary>
        /// There is no Null field here: default(DBDecimal) is the Null value.
        /// </summary>
        public static readonly string AccessDeny = DBHodnota.AccessDeny;

        private readonly decimal? v;
        private readonly bool odepreno;

        private DBDecimal(decimal? value, bool odepreno)
        {
            v = value;
            this.odepreno = odepreno;
        }

        public bool IsNull { get { return v == null; } }
        public object Value { get { return v.HasValue ? (object)v.Value : DBNull.Value; } }
        public decimal ToDecimal() { return v.Value; }

        /// <summary>Prijima desetinnou carku aktualni kultury i tecku.</summary>
        public static implicit operator DBDecimal(string s)
        {
            bool odepreno = DBHodnota.JeAccessDeny(s);
            return new DBDecimal(odepreno || string.IsNullOrEmpty(s) ? (decimal?)null : DBHodnota.ParseDecimal(s), odepreno);
        }

        public static implicit operator DBDecimal(decimal d) { return new DBDecimal(d, false); }
        /// <summary>
        /// Lifted arithmetic: a Null or denied operand makes the result Null; 2.5 + 1 gives 3.5.
        /// </summary>
        public static DBDecimal operator +(DBDecimal a, DBDecimal b) { return new DBDecimal(a.v + b.v, false); }
        public static DBDecimal operator -(DBDecimal a, DBDecimal b) { return new DBDecimal(a.v - b.v, false); }
        /// <summary>
        /// Comparisons with a missing value are false in both directions.
        /// </summary>
        public static bool operator <(DBDecimal a, DBDecimal b) { return a.v < b.v; }
        public static bool operator >(DBDecimal a, DBDecimal b) { return a.v > b.v; }
        public static bool operator ==(DBDecimal a, DBDecimal b) { return a.Equals(b); }
        public static bool operator !=(DBDecimal a, DBDecimal b) { return !a.Equals(b); }

        public bool Equals(DBDecimal other) { return v == other.v && odepreno == other.odepreno; }
        public override bool Equals(object obj) { return obj is DBDecimal && Equals((DBDecimal)obj); }
        public override int GetHashCode() { return v.GetHashCode() ^ (odepreno ? 1 : 0); }
        /// <summary>
        /// Renders in the current culture, so 1.5 may print as "1,5", which the string conversion
        /// reads back through the current-culture parse first.
        /// </summary>
        public override string ToString() { return DBHodnota.Text(odepreno, v); }
    }

    [Serializable]
    public struct DBLong : IEquatable<DBLong>, IAvDataType
    {
        public static readonly string AccessDeny = DBHodnota.AccessDeny;

        private readonly long? v;
        private readonly bool odepreno;

        private DBLong(long? value, bool odepreno)
        {
            v = value;
            this.odepreno = odepreno;
        }

        /// <summary>
        /// DBLong has no IsNull member, so a missing value, Null or denied, shows only as Value
        /// being DBNull.Value.
        /// </summary>
        public object Value { get { return v.HasValue ? (object)v.Value : DBNull.Value; } }

        public static implicit operator DBLong(string s)
        {
            bool odepreno = DBHodnota.JeAccessDeny(s);
            // long.Parse uses the current culture and throws on text that is not a whole number in
            // the range of long.
            return new DBLong(odepreno || string.IsNullOrEmpty(s) ? (long?)null : long.Parse(s), odepreno);
        }

        public static implicit operator DBLong(long l) { return new DBLong(l, false); }
        public static bool operator ==(DBLong a, DBLong b) { return a.Equals(b); }
        public static bool operator !=(DBLong a, DBLong b) { return !a.Equals(b); }

        public bool Equals(DBLong other) { return v == other.v && odepreno == other.odepreno; }
        public override bool Equals(object obj) { return obj is DBLong && Equals((DBLong)obj); }
        public override int GetHashCode() { return v.GetHashCode() ^ (odepreno ? 1 : 0); }
        public override string ToString() { return DBHodnota.Text(odepreno, v); }
    }
}
