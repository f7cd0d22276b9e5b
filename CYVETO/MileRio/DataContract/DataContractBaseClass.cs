/*
 * DataContractBaseClass carries an error flag and error details as required data members for every
 * service response built on it, and can also emit Java source for a matching ksoap2
 * KvmSerializable class so that Android clients read the same two fields. GetJavaCode builds that
 * source line by line in one StringBuilder. The Java property indexes (0 = HasError, 1 =
 * ErrorData) have to match in getProperty, getPropertyInfo and setProperty, and getPropertyCount
 * has to equal the number of cases. Any exception during generation yields an empty string instead
 * of partial source.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.Text;

namespace CYVETO.MileRio.DataContract
{
    /// <summary>
    /// Základní třída pro Data Contract.
    /// </summary>
    /// <remarks>
    /// Předka všech DC pro bezplatné knihovny
    /// </remarks>
    public class DataContractBaseClass
    {
        /// <summary>
        /// Získat informaci, zda došlo při volání WS k chybě ({@link DcError} obsahuje detailní informace).
        /// </summary>
        bool _HasError;
        /// <summary>
        /// With IsRequired = true the data contract serializer expects this element in every
        /// message and throws a SerializationException on deserialization when it is absent, so old
        /// or partial payloads without HasError fail to load.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public bool HasError
        {
            get { return _HasError; }
            set { _HasError = value; }
        }

        /// <summary>
        /// Získat detailní informace o chybě.
        /// </summary>
        DcError _ErrorData;
        /// <summary>
        /// Detailní info o chybě
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public DcError ErrorData
        {
            // ErrorData is not initialized here, so on the C# side it stays null until it is set
            // or deserialized, unlike the Java counterpart, which creates an empty DcError for
            // empty input.
            get { return _ErrorData; }
            set { _ErrorData = value; }
        }

        /// <summary>
        /// Vrací zdrojový kód DataContractBaseClass pro bezplatné knihovny 
        /// </summary>
        public static string GetJavaCode()
        {
            // Every failure, for example WindowsIdentity.GetCurrent throwing, ends in the catch
            // below, so callers must treat an empty string as a failed generation rather than as
            // valid source.
            try
            {
                StringBuilder JavaCode = new StringBuilder();

                string user = WindowsIdentity.GetCurrent().Name;

                JavaCode.AppendLine("/**");
                JavaCode.AppendLine(" * DataContractBaseClass.java");
                JavaCode.AppendLine(" *");
                // AppendFormat adds no newline, hence the AppendLine that follows. The timestamp
                // uses a fixed en-US culture with month first and a 24-hour clock, so the header
                // looks the same whatever the server culture is.
                JavaCode.AppendFormat(" * Created by {0} using MDA tool on {1}.", user, DateTime.Now.ToString("MM/dd/yyyy HH:mm", CultureInfo.CreateSpecificCulture("en-US")));
                JavaCode.AppendLine();
                JavaCode.AppendLine(" * Copyright (C) 2011 Calvidor software spol. s r.o. All rights reserved.");
                JavaCode.AppendLine(" */");
                JavaCode.AppendLine();

                JavaCode.AppendLine("package cz.cyveto.android.CHANGE_ME");
                JavaCode.AppendLine();

                // Hashtable is needed by the getPropertyInfo signature, PropertyInfo for the type
                // metadata and SoapObject for the response constructor; DcError is used without an
                // import, so it has to live in the same Java package.
                JavaCode.AppendLine("import java.util.Hashtable;");
                JavaCode.AppendLine("import org.ksoap2.serialization.KvmSerializable;");
                JavaCode.AppendLine("import org.ksoap2.serialization.PropertyInfo;");
                JavaCode.AppendLine("import org.ksoap2.serialization.SoapObject;");
                JavaCode.AppendLine();

                JavaCode.AppendLine("/**");
                JavaCode.AppendLine(" * Základní třída pro data contract.");
                JavaCode.AppendLine(" */");
                // The generated class mirrors the C# members as public fields instead of
                // properties.
                JavaCode.AppendLine("public class DataContractBaseClass implements KvmSerializable {");

                JavaCode.AppendLine("\t/**");
                JavaCode.AppendLine("\t * Příznak, zda ve volané metodě, která vrací tuto třídu nastala nějaká chyba, detail chyby je ve vlastnosti ErrorData.");
                JavaCode.AppendLine("\t */");
                // Boxed Boolean rather than boolean, so getProperty can return the field as an
                // Object and it can be null before it is filled.
                JavaCode.AppendLine("\tpublic Boolean HasError;");
                JavaCode.AppendLine();

                JavaCode.AppendLine("\t/**");
                JavaCode.AppendLine("\t * Detailní informace o chybě.");
                JavaCode.AppendLine("\t */");
                JavaCode.AppendLine("\tpublic DcError ErrorData;");
                JavaCode.AppendLine();

                JavaCode.AppendLine("\t/**");
                JavaCode.AppendLine("\t * Initialize new instance of DataContractBaseClass class.");
                JavaCode.AppendLine("\t */");
                JavaCode.AppendLine("\tpublic DataContractBaseClass() {");
                JavaCode.AppendLine("\t\tsuper();");
                JavaCode.AppendLine("\t}");
                JavaCode.AppendLine();

                JavaCode.AppendLine("\t/**");
                JavaCode.AppendLine("\t * Initialize new instance of DataContractBaseClass class from SoapObject.");
                JavaCode.AppendLine("\t */");
                // Delegates all parsing to setPropertiesFromSoapObject, so both construction paths
                // share one set of null and empty rules.
                JavaCode.AppendLine("\tpublic DataContractBaseClass(SoapObject soap_response) {");
                JavaCode.AppendLine("\t\tthis.setPropertiesFromSoapObject(soap_response);");
                JavaCode.AppendLine("\t}");
                JavaCode.AppendLine();

                JavaCode.AppendLine("\t/**");
                JavaCode.AppendLine("\t * Naplní vlastnosti této třídy ze SOAP objektu.");
                JavaCode.AppendLine("\t * @param soapObj org.ksoap2.serialization.SoapObject");
                JavaCode.AppendLine("\t */");
                JavaCode.AppendLine("\tpublic void setPropertiesFromSoapObject(SoapObject soapObj) {");
                JavaCode.AppendLine("\t\ttry {");
                // A null or empty SoapObject gives HasError = false and a fresh DcError, so after
                // this branch callers never see a null ErrorData.
                JavaCode.AppendLine("\t\t\tif ((soapObj == null) || (soapObj.getPropertyCount() == 0)) {");
                JavaCode.AppendLine("\t\t\t\tthis.HasError = false;");
                JavaCode.AppendLine("\t\t\t\tthis.ErrorData = new DcError();");
                JavaCode.AppendLine("\t\t\t\treturn;");
                JavaCode.AppendLine("\t\t\t}");
                JavaCode.AppendLine();
                // HasError is read through toString and parseBoolean, so only the text "true" in
                // any letter case gives true and everything else gives false. The ErrorData cast
                // fails with a ClassCastException when the element is not a SoapObject.
                JavaCode.AppendLine("\t\t\tthis.HasError = Boolean.parseBoolean(soapObj.getProperty(\"HasError\").toString());");
                JavaCode.AppendLine("\t\t\tthis.ErrorData = new DcError((SoapObject) soapObj.getProperty(\"ErrorData\"));");
                JavaCode.AppendLine("\t\t}");
                // Exceptions are only printed, so the object is still created with whatever fields
                // were assigned before the failure; for example HasError may be set while
                // ErrorData stays null.
                JavaCode.AppendLine("\t\tcatch (Exception e) {");
                JavaCode.AppendLine("\t\t\te.printStackTrace();");
                JavaCode.AppendLine("\t\t}");
                JavaCode.AppendLine("\t}");
                JavaCode.AppendLine();

                JavaCode.AppendLine("\t/**");
                JavaCode.AppendLine("\t * Zkontroluje, zda hodnota {@link SoapObject} je NULL nebo \"anyType{}\".");
                JavaCode.AppendLine("\t * @param value Hodnota {@link SoapObject}.");
                JavaCode.AppendLine("\t * @return true = hodnota {@link SoapObject} je NULL nebo \"anyType{}\"; false = jina hodnota.");
                JavaCode.AppendLine("\t */");
                // Treats the text anyType{}, which ksoap2 produces for an empty element, the same
                // as a missing value. Any exception inside is swallowed and reported as false.
                JavaCode.AppendLine("\tpublic boolean isSoapObjectValueNullOrAnyType(Object value) {");
                JavaCode.AppendLine("\t\ttry {");
                JavaCode.AppendLine("\t\t\tif (value == null) {");
                JavaCode.AppendLine("\t\t\t\treturn true;");
                JavaCode.AppendLine("\t\t\t}");
                JavaCode.AppendLine();
                JavaCode.AppendLine("\t\t\tif (value.toString().equals(\"anyType{}\")) {");
                JavaCode.AppendLine("\t\t\t\treturn true;");
                JavaCode.AppendLine("\t\t\t}");
                JavaCode.AppendLine();
                JavaCode.AppendLine("\t\t\treturn false;");
                JavaCode.AppendLine("\t\t}");
                JavaCode.AppendLine("\t\tcatch (Exception e) {");
                JavaCode.AppendLine("\t\t\treturn false;");
                JavaCode.AppendLine("\t\t}");
                JavaCode.AppendLine("\t}");

                JavaCode.AppendLine("\t/**");
                JavaCode.AppendLine("\t * @see org.ksoap2.serialization.KvmSerializable#getProperty(int)");
                JavaCode.AppendLine("\t */");
                JavaCode.AppendLine("\t@Override");
                // Index 0 is HasError and index 1 is ErrorData. Any other index returns null
                // rather than throwing.
                JavaCode.AppendLine("\tpublic Object getProperty(int index) {");
                JavaCode.AppendLine("\t\tswitch (index) {");
                JavaCode.AppendLine("\t\tcase 0:");
                JavaCode.AppendLine("\t\t\treturn HasError;");
                JavaCode.AppendLine("\t\tcase 1:");
                JavaCode.AppendLine("\t\t\treturn ErrorData;");
                JavaCode.AppendLine("\t\t}");
                JavaCode.AppendLine("\t\treturn null;");
                JavaCode.AppendLine("\t}");
                JavaCode.AppendLine();

                JavaCode.AppendLine("\t/**");
                JavaCode.AppendLine("\t * @see org.ksoap2.serialization.KvmSerializable#getPropertyCount()");
                JavaCode.AppendLine("\t */");
                JavaCode.AppendLine("\t@Override");
                JavaCode.AppendLine("\tpublic int getPropertyCount() {");
                // ksoap2 uses this count to walk the property indexes when serializing, so it must
                // grow together with every switch if a field is added.
                JavaCode.AppendLine("\t\treturn 2;");
                JavaCode.AppendLine("\t}");
                JavaCode.AppendLine();

                JavaCode.AppendLine("\t/**");
                JavaCode.AppendLine("\t * @see org.ksoap2.serialization.KvmSerializable#getPropertyInfo(int, java.util.Hashtable, org.ksoap2.serialization.PropertyInfo)");
                JavaCode.AppendLine("\t */");
                JavaCode.AppendLine("\t@SuppressWarnings(\"rawtypes\")");
                JavaCode.AppendLine("\t@Override");
                JavaCode.AppendLine("\tpublic void getPropertyInfo(int index, Hashtable properties, PropertyInfo info) {");
                JavaCode.AppendLine("\t\tswitch (index) {");
                JavaCode.AppendLine("\t\tcase 0:");
                // These names must match the C# data member names, HasError and ErrorData, because
                // they become the SOAP element names.
                JavaCode.AppendLine("\t\t\tinfo.type = PropertyInfo.BOOLEAN_CLASS;");
                JavaCode.AppendLine("\t\t\tinfo.name = \"HasError\";");
                JavaCode.AppendLine("\t\t\tbreak;");
                JavaCode.AppendLine("\t\tcase 1:");
                JavaCode.AppendLine("\t\t\tinfo.type = DcError.class;");
                JavaCode.AppendLine("\t\t\tinfo.name = \"ErrorData\";");
                JavaCode.AppendLine("\t\t\tbreak;");
                JavaCode.AppendLine("\t\tdefault:");
                JavaCode.AppendLine("\t\t\tbreak;");
                JavaCode.AppendLine("\t\t}");
                JavaCode.AppendLine("\t}");
                JavaCode.AppendLine();

                JavaCode.AppendLine("\t/**");
                JavaCode.AppendLine("\t * @see org.ksoap2.serialization.KvmSerializable#setProperty(int, java.lang.Object)");
                JavaCode.AppendLine("\t */");
                JavaCode.AppendLine("\t@Override");
                JavaCode.AppendLine("\tpublic void setProperty(int index, Object value) {");
                JavaCode.AppendLine("\t\tswitch (index) {");
                JavaCode.AppendLine("\t\tcase 0:");
                // A null value maps to false and to a new DcError, mirroring the empty-response
                // handling. A non-DcError value for index 1 throws a ClassCastException here,
                // because this method has no catch.
                JavaCode.AppendLine("\t\t\tHasError = value == null ? false : Boolean.parseBoolean(value.toString());");
                JavaCode.AppendLine("\t\t\tbreak;");
                JavaCode.AppendLine("\t\tcase 1:");
                JavaCode.AppendLine("\t\t\tErrorData = value == null ? new DcError() : (DcError) value;");
                JavaCode.AppendLine("\t\t\tbreak;");
                JavaCode.AppendLine("\t\tdefault:");
                JavaCode.AppendLine("\t\t\tbreak;");
                JavaCode.AppendLine("\t\t}");
                JavaCode.AppendLine("\t}");
                JavaCode.AppendLine("}");

                // The returned text ends with the closing brace of the Java class followed by a
                // newline.
                return JavaCode.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }


    }
}
