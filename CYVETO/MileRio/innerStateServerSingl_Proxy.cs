/*
 * Forwards fifteen static calls to innerStateServerSingl. Some are operations keyed by table name
 * that return or accept DataSet values. Others take StateServer.SemaforKey and
 * StateServer.SemaforState values. Each call reads AvTrace.OnlyOneProxy and then either hands the
 * method name and an argument array to CallProcedure.Invoke or calls a fresh
 * innerStateServerSingl. Two names are overloaded, GetDataRow and NastavSemafor. On the Invoke
 * path each pair shares one name string and differs only in the size of its argument array. Every
 * direct call uses a new instance, so any state shared between calls must live outside
 * innerStateServerSingl's instance fields.
 */
using System;
using System.Collections.Generic;
using CYVETO.Sys;
using System.Data;

namespace CYVETO.MileRio
{
    public class innerStateServerSingl_Proxy
    {
        #region Static

        public static void InitializeTable(string tableName)
        {
            if (AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(innerStateServerSingl), "InitializeTable", new object[] { tableName });
            }
            else
            {
                // A new instance per call, so nothing set on an earlier instance is visible here.
                innerStateServerSingl Wrk = new innerStateServerSingl();
                Wrk.InitializeTable(tableName);
            }
        }

        public static DataSet GetDataRow(string tableName, object klic)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // klic is typed object, so any key, including a boxed value type, is passed as an
                // object without conversion.
                return (DataSet)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetDataRow", new object[] { tableName, klic });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                return Wrk.GetDataRow(tableName, klic);
            }
        }

        public static DataSet GetDataRow(string tableName, object klic, Boolean new_row)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // This passes the same name string as the two-argument overload. The three-element
                // array, with new_row boxed as a Boolean, is the only difference in what Invoke
                // receives.
                return (DataSet)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetDataRow", new object[] { tableName, klic, new_row });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                return Wrk.GetDataRow(tableName, klic, new_row);
            }
        }

        public static void SetValue(string tableName, string columnName, object klic, object value)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The order tableName, columnName, klic, value mirrors SetValue's parameters. klic
                // and value are both object, so swapping them would still compile.
                CallProcedure.Invoke(typeof(innerStateServerSingl), "SetValue", new object[] { tableName, columnName, klic, value });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                Wrk.SetValue(tableName, columnName, klic, value);
            }
        }

        public static void InsertUpdateDataRow(string tableName, DataSet ds)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The DataSet reference is placed in the array as given, and the void method
                // discards the Invoke result.
                CallProcedure.Invoke(typeof(innerStateServerSingl), "InsertUpdateDataRow", new object[] { tableName, ds });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                Wrk.InsertUpdateDataRow(tableName, ds);
            }
        }

        public static void DeleteDataRow(string tableName, object _id)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // _id is typed object like klic in GetDataRow, so any key type is accepted here.
                CallProcedure.Invoke(typeof(innerStateServerSingl), "DeleteDataRow", new object[] { tableName, _id });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                Wrk.DeleteDataRow(tableName, _id);
            }
        }

        public static DeletedUserInfo GetDeletedUser(DBGuid _id)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // Unlike the table methods, this takes a DBGuid rather than a table name and
                // returns a DeletedUserInfo.
                return (DeletedUserInfo)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetDeletedUser", new object[] { _id });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                return Wrk.GetDeletedUser(_id);
            }
        }

        public static DataSet GetDataTableCopy(string tableName)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // A null result passes through the DataSet cast as null; any other type throws
                // InvalidCastException.
                return (DataSet)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetDataTableCopy", new object[] { tableName });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                return Wrk.GetDataTableCopy(tableName);
            }
        }

        public static void DeletAllTables()
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The empty object array passes no arguments, matching the parameterless target;
                // the same holds for SaveAllTables below.
                CallProcedure.Invoke(typeof(innerStateServerSingl), "DeletAllTables", new object[] {  });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                Wrk.DeletAllTables();
            }
        }

        public static Boolean NastavSemafor(StateServer.SemaforKey key, StateServer.SemaforState state, StateServer.SemaforState currenState, TimeSpan lifetime, string note)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // Unboxing to Boolean throws NullReferenceException if Invoke returns null. The
                // five-element array has no userData.
                return (Boolean)CallProcedure.Invoke(typeof(innerStateServerSingl), "NastavSemafor", new object[] { key, state, currenState, lifetime, note });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                return Wrk.NastavSemafor(key, state, currenState, lifetime, note);
            }
        }

        public static Boolean NastavSemafor(StateServer.SemaforKey key, StateServer.SemaforState state, StateServer.SemaforState currenState, TimeSpan lifetime, string note, Dictionary<string, string> userData)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // This six-element array adds userData and shares its name string with the
                // five-argument overload above, so only the argument count separates them on this
                // path.
                return (Boolean)CallProcedure.Invoke(typeof(innerStateServerSingl), "NastavSemafor", new object[] { key, state, currenState, lifetime, note, userData });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                return Wrk.NastavSemafor(key, state, currenState, lifetime, note, userData);
            }
        }

        /// <summary>
        /// Takes the same six arguments as the longer NastavSemafor but returns a
        /// StateServer.SemaforState instead of a Boolean.
        /// </summary>
        public static StateServer.SemaforState NastavSemaforVizPuvodni(StateServer.SemaforKey key, StateServer.SemaforState state, StateServer.SemaforState currenState, TimeSpan lifetime, string note, Dictionary<string, string> userData)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The result is cast back to StateServer.SemaforState. The argument array has the
                // same order as in NastavSemafor.
                return (StateServer.SemaforState)CallProcedure.Invoke(typeof(innerStateServerSingl), "NastavSemaforVizPuvodni", new object[] { key, state, currenState, lifetime, note, userData });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                return Wrk.NastavSemaforVizPuvodni(key, state, currenState, lifetime, note, userData);
            }
        }

        public static StateServer.SemaforResult ZjistiSemafor(StateServer.SemaforKey key)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // A single key goes in, and a StateServer.SemaforResult is cast back from the
                // object result.
                return (StateServer.SemaforResult)CallProcedure.Invoke(typeof(innerStateServerSingl), "ZjistiSemafor", new object[] { key });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                return Wrk.ZjistiSemafor(key);
            }
        }
        public static string TestRychlosti(string retezec)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The string result passes a null through the cast unchanged.
                return (string)CallProcedure.Invoke(typeof(innerStateServerSingl), "TestRychlosti", new object[] { retezec });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                return Wrk.TestRychlosti(retezec);
            }
        }
        public static void SaveAllTables()
        {
            if (AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(innerStateServerSingl), "SaveAllTables", new object[] {  });
            }
            else
            {
                innerStateServerSingl Wrk = new innerStateServerSingl();
                Wrk.SaveAllTables();
            }
        }


        #endregion
    }
}
