/*
 * Builds XML channel fragments as strings, one for the server side and one for the client side,
 * and chooses the channel type, the optional port and machine attributes, the sink providers and
 * the formatters from the flags. The client builder reuses the server builder with its outer
 * channel element suppressed, so a client channel also carries a nested serverProviders block.
 * Neither method touches shared state, and each returns new text whose lines end in CRLF.
 */
using System;

using System.Data.OleDb;


using System.Windows.Controls;



namespace CYVETO.Sys.Data
{
    public class UtilsProControlPanel
    {

        #region Remoting kanaly

        /// <summary>
        /// Returns the channel element as text; with bezKanalu set, it produces only the optional
        /// clientProviders and the serverProviders block, without the wrapping channel element and
        /// without the soap formatter.
        /// </summary>
        public static string VytvorChannelyNaServeru(bool vytvorClientskouCast, string typ, bool zipSink, bool cryptSink, bool logSink, string cisloPortu, bool bezKanalu, string jmenoAplikacnihoServeru)
        {
            string typChannelu = "";
            // The type is compared case-insensitively; any value other than these four leaves
            // typChannelu empty, so the ref attribute is written with no value.
            switch (typ.ToLower())
            {
                case "tcp":
                    typChannelu = "\"tcp\"";
                    break;

                case "iis_ssl":
                case "iis":
                case "http":
                    typChannelu = "\"http\"";
                    break;
            }

            string res = "";

            // For iis and iis_ssl both attributes are left out; e.g. typ "tcp", port "8080" and
            // server "app1" give ref="tcp" port="8080" machineName="app1".
            string portElem = ((typ.ToLower() != "iis") && (typ.ToLower() != "iis_ssl")) ? " port=\"" + cisloPortu + "\" " : "";
            string machineNameElem = ((typ.ToLower() != "iis") && (typ.ToLower() != "iis_ssl")) ? " machineName=\"" + jmenoAplikacnihoServeru + "\"" : "";

            // The machineName attribute is written only when a non-empty server name is given.
            if (!bezKanalu)
                if ((jmenoAplikacnihoServeru != null) && (jmenoAplikacnihoServeru.Length > 0))
                    res += res + "<channel ref=" + typChannelu + portElem + machineNameElem + " > \r\n";
                else
                    res += "<channel ref=" + typChannelu + portElem + "> \r\n";

            if (vytvorClientskouCast)
            {
                res += "  <clientProviders>\r\n";
                res += "    <formatter ref=\"binary\"/>\r\n";
                res += "  </clientProviders>\r\n";
            }

            res += "  <serverProviders>\r\n";

            // With no sink requested, the wsdl provider is the only provider; otherwise providers
            // are added in the order log, zip, crypt.
            if (!zipSink && !cryptSink && !logSink)
                res += "     <provider ref=\"wsdl\" />\r\n";
            else
            {

                if (logSink)
                    res += "     <provider type=\"CustomSinks.CustomServerSinkProvider, CustomSinks\" customSinkType=\"CYVETO.Sys.LoggingSink.LogServerChannelSink, LoggingSink\" />\r\n";

                if (zipSink)
                    res += "     <provider type=\"CustomSinks.CustomServerSinkProvider, CustomSinks\" customSinkType=\"CYVETO.Sys.ZipSink.ZipServerChannelSink, ZipSink\" />\r\n";

                if (cryptSink)

                    res += "     <provider type=\"MsdnMag.Remoting.SecureServerChannelSinkProvider, SecureChannel\"\talgorithm=\"DES\" oaep=\"false\" requireSecurity=\"false\" connectionAgeLimit=\"120\" sweepFrequency=\"60\" />\r\n";
            }

            res += "    <formatter ref=\"binary\" typeFilterLevel=\"Full\" includeVersions=\"false\" />\r\n";

            // The binary formatter is always written, and the soap formatter only when the channel
            // element wraps the block.
            if (!bezKanalu)
                res += "    <formatter ref=\"soap\" typeFilterLevel=\"Full\" includeVersions=\"false\" />\r\n";

            res += "  </serverProviders>\r\n";

            if (!bezKanalu)
                res += "</channel> \r\n";

            return res;
        }

        /// <summary>
        /// Returns a complete client channel element; its sink providers appear in the reverse of
        /// the server order (crypt, zip, log).
        /// </summary>
        public static string VytvorChannelyNaKlientovi(string typ, bool zipSink, bool cryptSink, bool logSink)
        {

            string typChannelu = "";
            switch (typ.ToLower())
            {
                case "tcp":
                    typChannelu = "tcp";
                    break;

                case "iis_ssl":
                case "iis":
                case "http":
                    typChannelu = "http";
                    break;
            }

            string res = "";
            // Unlike the server builder, the switch yields the bare name, and the quotes are added
            // here.
            res += "<channel ref=\"" + typChannelu + "\" > \r\n";
            res += "  <clientProviders>\r\n";
            res += "    <formatter ref=\"binary\"/>\r\n";

            if (!zipSink && !cryptSink && !logSink)
            {
            }
            else
            {
                if (cryptSink)
                    res += "     <provider type=\"MsdnMag.Remoting.SecureClientChannelSinkProvider, SecureChannel\"\talgorithm=\"DES\" oaep=\"false\" maxRetries=\"1\" />\r\n";

                if (zipSink)
                    res += "     <provider type=\"CustomSinks.CustomClientSinkProvider, CustomSinks\" customSinkType=\"CYVETO.Sys.ZipSink.ZipClientChannelSink, ZipSink\" />\r\n";

                if (logSink)
                    res += "     <provider type=\"CustomSinks.CustomClientSinkProvider, CustomSinks\" customSinkType=\"CYVETO.Sys.LoggingSink.LogClientChannelSink, LoggingSink\" />\r\n";
            }
            res += "  </clientProviders>\r\n";
            // Appends the server providers block inside this channel with no port, machine name or
            // outer element; e.g. typ "tcp" with no sinks gives a binary client formatter, then a
            // serverProviders block holding the wsdl provider and the binary formatter, then the
            // closing tag.
            res += VytvorChannelyNaServeru(false, typ, zipSink, cryptSink, logSink, "", true, null);
            res += "</channel> \r\n";

            return res;
        }

        #endregion

    }
}
