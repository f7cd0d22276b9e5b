/*
 * Defines the server-side error record sent to clients over a WCF data contract, with three
 * members: an error id, a call stack and a description. GetJavaCode builds the source of a
 * matching Java class for the KSOAP2 library, line by line in a StringBuilder. The generated Java
 * class exposes the same three fields by index: 0 is ErrorId, 1 is CallStack and 2 is Description.
 * That order is repeated in getProperty, getPropertyInfo and setProperty, and getPropertyCount
 * returns 3, so these must change together. If anything fails while the text is being built, the
 * generator returns an empty string instead of throwing.
 */
using System;
using System.Text;
using System.Security.Principal;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.DataContract
{
    /// <summary>
    /// Základní třída obsahující informace o případné chybě, která nastala na straně serveru.
    /// </summary>
    [DataContract]
    public class DcError
    {
        /// <summary>
        /// Backing field for ErrorId, which is 0 after the parameterless constructor. Because the
        /// member is marked IsRequired, DataContractSerializer rejects incoming data that lacks it,
        /// and the same applies to the other two members.
        /// </summary>
        private int _errorId;
        /// <summary>
        /// Identifikátor chyby.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int ErrorId { get { return _errorId; } set { _errorId = value; } }

        /// <summary>
        /// Backing field for CallStack, which stays null until it is assigned.
        /// </summary>
        private string _callStack;
        /// <summary>
        /// Call stack, v okamžiku chyby.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string CallStack { get { return _callStack; } set { _callStack = value; } }

        /// <summary>
        /// Backing field for Description, which stays null until it is assigned.
        /// </summary>
        private string _description;
        /// <summary>
        /// Popis chyby.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Description { get { return _description; } set { _description = value; } }

        /// <summary>
        /// Initialize new instance of DcError class.
        /// </summary>
        public DcError()
        {
        }

        /// <summary>
        /// Initialize new instance of DcError class with values for properties.
        /// </summary>
        /// <param name="errorId">Identifikátor chyby.</param>
        /// <param name="callStack">Call stack, v okamžiku chyby.</param>
        /// <param name="description">Popis chyby.</param>
        public DcError(int errorId, string callStack, string description)
        {
            // Values are assigned through the properties, so any logic later added to the setters
            // also runs during construction.
            ErrorId = errorId;
            CallStack = callStack;
            Description = description;
        }

        /// <summary>
        /// Vrací kód třídy pro možnost implementace v jazyce Java. 
        /// </summary>
        /// <returns>Java kód</returns>
        public static string GetJavaCode()
        {
            // The try covers the whole build, so an exception from any step, including the
            // identity lookup, ends in the empty-string return at the catch.
            try
            {
                StringBuilder sb = new StringBuilder();
                // Gets the account name of the current Windows identity, which is written into the
                // header comment of the generated file.
                string surname = WindowsIdentity.GetCurrent().Name;

                sb.AppendLine("/**");
                sb.AppendLine(" * DcError.java");
                sb.AppendLine(" *");
                // AppendFormat adds no line break, so the AppendLine that follows ends the line.
                // The en-US culture fixes the '/' and ':' separators in the timestamp pattern, so
                // the header looks the same whatever the culture of the machine.
                sb.AppendFormat(" * Created by {0} using MDA tool on {1}.", surname, DateTime.Now.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
                sb.AppendLine();
                sb.AppendLine(" * Copyright (C) 2011 Example Vendor Ltd. All rights reserved.");
                sb.AppendLine(" */");
                sb.AppendLine();

                // The package name is a placeholder that the person using the output has to edit
                // before the Java file will compile in a real project.
                sb.AppendLine("package cz.cyveto.android.CHANGE_ME;");
                sb.AppendLine();
                sb.AppendLine("import java.util.Hashtable;");
                sb.AppendLine("import org.ksoap2.serialization.KvmSerializable;");
                sb.AppendLine("import org.ksoap2.serialization.PropertyInfo;");
                sb.AppendLine("import org.ksoap2.serialization.SoapObject;");
                sb.AppendLine();

                sb.AppendLine("/**");
                sb.AppendLine(" * Základní třída obsahující informace o případné chybě, která nastala na straně serveru.");
                sb.AppendLine(" */");
                // KSOAP2 serializes KvmSerializable objects by asking for the property count and
                // then reading each property by index through the methods generated below.
                sb.AppendLine("public class DcError implements KvmSerializable {");

                // Properties
                sb.AppendLine("\t/**");
                sb.AppendLine("\t * Identifikátor chyby.");
                sb.AppendLine("\t */");
                // A boxed Integer is used here, so ErrorId can be null, for example when the
                // SoapObject constructor returns early.
                sb.AppendLine("\tpublic Integer ErrorId;");
                sb.AppendLine();
                sb.AppendLine("\t/**");
                sb.AppendLine("\t * Call stack, v okamžiku chyby.");
                sb.AppendLine("\t */");
                sb.AppendLine("\tpublic String CallStack;");
                sb.AppendLine();
                sb.AppendLine("\t/**");
                sb.AppendLine("\t * Popis chyby.");
                sb.AppendLine("\t */");
                sb.AppendLine("\tpublic String Description;");
                sb.AppendLine();

                sb.AppendLine("\t/**");
                sb.AppendLine("\t * Initialize new instance of DcError class.");
                sb.AppendLine("\t */");
                sb.AppendLine("\tpublic DcError() {");
                sb.AppendLine("\t\tsuper();");
                sb.AppendLine("\t}");
                sb.AppendLine();

                sb.AppendLine("\t/**");
                sb.AppendLine("\t * Initialize new instance of DcError class with values from SoapObject (KSOAP2).");
                sb.AppendLine("\t * @param soapObj org.ksoap2.serialization.SoapObject");
                sb.AppendLine("\t */");
                // With a null or empty SoapObject, all three fields are left null. An exception
                // while reading, such as parseInt meeting non-numeric text, is printed and
                // swallowed. Any field assigned before the failure keeps its value, so the object
                // can end up partly filled.
                sb.AppendLine("\tpublic DcError(SoapObject soapObj) {");
                sb.AppendLine("\t\ttry {");
                sb.AppendLine("\t\t\tif ((soapObj == null) || (soapObj.getPropertyCount() == 0)) {");
                sb.AppendLine("\t\t\t\treturn;");
                sb.AppendLine("\t\t\t}");
                sb.AppendLine();
                sb.AppendLine("\t\t\tthis.ErrorId = Integer.parseInt(soapObj.getProperty(\"ErrorId\").toString());");
                sb.AppendLine("\t\t\tthis.CallStack = soapObj.getProperty(\"CallStack\").toString();");
                sb.AppendLine("\t\t\tthis.Description = soapObj.getProperty(\"Description\").toString();");
                sb.AppendLine("\t\t}");
                sb.AppendLine("\t\tcatch (Exception e) {");
                sb.AppendLine("\t\t\te.printStackTrace();");
                sb.AppendLine("\t\t}");
                sb.AppendLine("\t}");
                sb.AppendLine();

                sb.AppendLine("\t/**");
                sb.AppendLine("\t * @see org.ksoap2.serialization.KvmSerializable#getProperty(int)");
                sb.AppendLine("\t */");
                sb.AppendLine("\t@Override");
                sb.AppendLine("\tpublic Object getProperty(int index) {");
                // Index 0, 1 and 2 must stay in step with the cases in getPropertyInfo and
                // setProperty and with the count of 3.
                sb.AppendLine("\t\tswitch (index) {");
                sb.AppendLine("\t\tcase 0:");
                sb.AppendLine("\t\t\treturn ErrorId;");
                sb.AppendLine("\t\tcase 1:");
                sb.AppendLine("\t\t\treturn CallStack;");
                sb.AppendLine("\t\tcase 2:");
                sb.AppendLine("\t\t\treturn Description;");
                sb.AppendLine("\t\t}");
                // For any index outside 0 to 2, null is returned rather than an exception being
                // thrown.
                sb.AppendLine("\t\treturn null;");
                sb.AppendLine("\t}");
                sb.AppendLine();

                sb.AppendLine("\t/**");
                sb.AppendLine("\t * @see org.ksoap2.serialization.KvmSerializable#getPropertyCount()");
                sb.AppendLine("\t */");
                sb.AppendLine("\t@Override");
                sb.AppendLine("\tpublic int getPropertyCount() {");
                // Must equal the number of indexed cases; if a field is added without updating
                // this, KSOAP2 never reads it.
                sb.AppendLine("\t\treturn 3;");
                sb.AppendLine("\t}");
                sb.AppendLine();

                sb.AppendLine("\t/**");
                sb.AppendLine("\t * @see org.ksoap2.serialization.KvmSerializable#getPropertyInfo(int, java.util.Hashtable, org.ksoap2.serialization.PropertyInfo)");
                sb.AppendLine("\t */");
                sb.AppendLine("\t@SuppressWarnings(\"rawtypes\")");
                sb.AppendLine("\t@Override");
                sb.AppendLine("\tpublic void getPropertyInfo(int index, Hashtable properties, PropertyInfo info) {");
                sb.AppendLine("\t\tswitch (index) {");
                sb.AppendLine("\t\tcase 0:");
                // These type constants tell KSOAP2 how to encode each value. ErrorId is sent as an
                // integer and the other two as strings.
                sb.AppendLine("\t\t\tinfo.type = PropertyInfo.INTEGER_CLASS;");
                sb.AppendLine("\t\t\tinfo.name = \"ErrorId\";");
                sb.AppendLine("\t\t\tbreak;");
                sb.AppendLine("\t\tcase 1:");
                sb.AppendLine("\t\t\tinfo.type = PropertyInfo.STRING_CLASS;");
                sb.AppendLine("\t\t\tinfo.name = \"CallStack\";");
                sb.AppendLine("\t\t\tbreak;");
                sb.AppendLine("\t\tcase 2:");
                sb.AppendLine("\t\t\tinfo.type = PropertyInfo.STRING_CLASS;");
                sb.AppendLine("\t\t\tinfo.name = \"Description\";");
                sb.AppendLine("\t\t\tbreak;");
                // Unknown indexes leave info untouched, so the caller sees whatever defaults it
                // passed in.
                sb.AppendLine("\t\tdefault:");
                sb.AppendLine("\t\t\tbreak;");
                sb.AppendLine("\t\t}");
                sb.AppendLine("\t}");
                sb.AppendLine();

                sb.AppendLine("\t/**");
                sb.AppendLine("\t * @see org.ksoap2.serialization.KvmSerializable#setProperty(int, java.lang.Object)");
                sb.AppendLine("\t */");
                sb.AppendLine("\t@Override");
                sb.AppendLine("\tpublic void setProperty(int index, Object value) {");
                sb.AppendLine("\t\tswitch (index) {");
                sb.AppendLine("\t\tcase 0:");
                // On null input, ErrorId is set to 0 and the strings to empty, unlike the
                // SoapObject constructor, which leaves them null. For example, setProperty(0,
                // "42") stores 42. Non-numeric text makes parseInt throw, and nothing here catches
                // that.
                sb.AppendLine("\t\t\tErrorId = value == null ? 0 : Integer.parseInt(value.toString());");
                sb.AppendLine("\t\t\tbreak;");
                sb.AppendLine("\t\tcase 1:");
                sb.AppendLine("\t\t\tCallStack = value == null ? \"\" : value.toString();");
                sb.AppendLine("\t\t\tbreak;");
                sb.AppendLine("\t\tcase 2:");
                sb.AppendLine("\t\t\tDescription = value == null ? \"\" : value.toString();");
                sb.AppendLine("\t\t\tbreak;");
                sb.AppendLine("\t\tdefault:");
                sb.AppendLine("\t\t\tbreak;");
                sb.AppendLine("\t\t}");
                sb.AppendLine("\t}");

                // Closes the generated class right after setProperty, without a blank line, which
                // makes this the end of the Java file.
                sb.AppendLine("}");

                // The result uses the line terminator of the machine that runs the generator,
                // because AppendLine appends Environment.NewLine.
                return sb.ToString();
            }
            catch
            {
                // Returns an empty string on failure, so callers must treat an empty result as a
                // failed generation rather than as valid Java code.
                return String.Empty;
            }
        }
    }
}
