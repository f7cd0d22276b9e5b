/*
 * Pins the conversion and comparison rules of the DB value types (DBGuid, DBString, DBDateTime,
 * DBInt, DBBool, DBDecimal, DBLong). Null and empty text give a null value whose Value is
 * DBNull.Value. The access-deny marker survives conversion from one type to another. DBBool,
 * DBDateTime and DBString act like bool, a comparable date and a string, with null treated as
 * false, incomparable and empty.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;
using Xunit;

namespace EDSformular.Tests
{
    public class DBTypesTests
    {
        [Fact]
        public void NullAndEmptyStringGiveNullWithDBNullValue()
        {
            foreach (string s in new[] { null, "" })
            {
                // Every type is built from the same string through its implicit conversion, so one
                // loop checks both null and "" for all six.
                DBGuid g = s; DBString t = s; DBDateTime d = s; DBInt i = s; DBBool b = s; DBDecimal m = s;
                Assert.True(g.IsNull && t.IsNull && d.IsNull && i.IsNull && b.IsNull && m.IsNull);
                Assert.True(g.Value == DBNull.Value && t.Value == DBNull.Value && m.Value == DBNull.Value);
                Assert.Equal("", g.ToString());
            }
            // Both an unassigned DBGuid and a cast from null compare equal to DBGuid.Null.
            Assert.True(default(DBGuid) == DBGuid.Null && (DBGuid)null == DBGuid.Null);
        }

        [Fact]
        public void DBGuidRoundTripsThroughStringAndIsADictionaryKey()
        {
            Guid guid = Guid.NewGuid();
            DBGuid id = guid.ToString();
            Assert.Equal(guid, id.ToGuid());
            // Guid.ToString gives lowercase hex, so this passing means that comparing with text
            // does not depend on letter case.
            Assert.True(id == (DBGuid)guid && id == guid.ToString().ToUpper());
            // As dictionary keys, a DBGuid built another way must hash and compare equal, and
            // DBGuid.Null must be found by a DBGuid made from an empty string.
            var slovnik = new Dictionary<DBGuid, int> { { id, 1 }, { DBGuid.Null, 2 } };
            Assert.Equal(1, slovnik[new DBGuid(guid)]);
            Assert.Equal(2, slovnik[(DBGuid)""]);
        }

        [Fact]
        public void AccessDenyConvertsToEveryTypeAndKeepsItsText()
        {
            // AccessDeny of one type converts implicitly to the others, and the result counts as
            // null while still carrying the marker.
            DBGuid g = DBString.AccessDeny; DBBool b = DBGuid.AccessDeny; DBDateTime d = DBString.AccessDeny;
            DBInt i = DBInt.AccessDeny; DBDecimal m = DBString.AccessDeny; DBLong l = DBString.AccessDeny;
            Assert.True(g.IsNull && b.IsNull && d.IsNull && i.IsNull && m.IsNull && l.Value == DBNull.Value);
            Assert.Same(DBString.AccessDeny, d.ToString()); // SmallBaseObject.IsAccesDenyProperty compares references
            Assert.Same(DBString.AccessDeny, g.ToString());
            // i equals AccessDeny yet not Null, so the two null-like states stay apart.
            Assert.True(i == DBInt.AccessDeny && i != DBInt.Null);
            Assert.False((DBString)new string('*', DBString.AccessDeny.Length) == DBString.AccessDeny); // typed text stays text
        }

        [Fact]
        public void DBBoolWorksAsBoolAndNullIsFalse()
        {
            DBBool ano = "1", ne = "False", nic = null;
            bool prosel = false;
            // DBBool works directly with && and !; "1" reads as true and "False" as false.
            if (ano && !ne) prosel = true;
            // A null DBBool is false in a condition but is still not equal to DBBool.False.
            Assert.True(prosel && ano.IsTrue && !nic && nic != DBBool.False);
        }

        [Fact]
        public void DBDateTimeComparesAndNullIsNeitherLessNorGreater()
        {
            DBDateTime dnes = DateTime.Today, zitra = DateTime.Today.AddDays(1);
            // A null date makes both < and > false, so a null never sorts before or after a real
            // date.
            Assert.True(dnes < zitra && zitra > dnes && !(DBDateTime.Null < dnes) && !(DBDateTime.Null > dnes));
        }

        [Fact]
        public void DBStringConcatenationTreatsNullAsEmpty()
        {
            DBString a = "ab", nic = null;
            // Concatenating with a null DBString yields the other operand, and only two nulls give
            // a null.
            Assert.True(a + nic == "ab" && "x" + a == "xab" && (nic + nic).IsNull);
        }
    }
}
