using System;

namespace CYVETO.MileRio.ISDS
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://isds.czechpoint.cz/v20")]
    public enum tFilesArrayDmFileDmFileMetaType
    {
        main,

        enclosure,

        signature,

        meta,
    }


    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://isds.czechpoint.cz/v20")]
    public enum tDbType
    {
        FO,

        PFO,

        PFO_ADVOK,

        PFO_DANPOR,

        PFO_INSSPR,

        PO,

        PO_ZAK,

        PO_REQ,

        OVM,

        OVM_NOTAR,

        OVM_EXEKUT,

        OVM_REQ,
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://isds.czechpoint.cz/v20")]
    public enum tUserType
    {
        PRIMARY_USER,

        ENTRUSTED_USER,

        ADMINISTRATOR,

        OFFICIAL,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void MarkMessageAsDownloadedCompletedEventHandler(object sender, MarkMessageAsDownloadedCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void MessageDownloadCompletedEventHandler(object sender, MessageDownloadCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void MessageEnvelopeDownloadCompletedEventHandler(object sender, MessageEnvelopeDownloadCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void NewAccessDataCompletedEventHandler(object sender, NewAccessDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetEffectiveOVMCompletedEventHandler(object sender, SetEffectiveOVMCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetOpenAddressingCompletedEventHandler(object sender, SetOpenAddressingCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SignedMessageDownloadCompletedEventHandler(object sender, SignedMessageDownloadCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SignedSentMessageDownloadCompletedEventHandler(object sender, SignedSentMessageDownloadCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void UpdateDataBoxDescrCompletedEventHandler(object sender, UpdateDataBoxDescrCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void UpdateDataBoxUserCompletedEventHandler(object sender, UpdateDataBoxUserCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void VerifyMessageCompletedEventHandler(object sender, VerifyMessageCompletedEventArgs e);

    /// <summary>
    /// Owner info
    /// </summary>
    [Serializable]
    public struct ISDSOwnerInfo
    {
        public string adCity;

        public string adNumberInMunicipality;

        public string adNumberInStreet;

        public string adState;

        public string adStreet;

        public string adZipCode;

        public string biCity;

        public string biCounty;

        public System.Nullable<System.DateTime> biDate;

        public string biState;

        public string dbID;

        public System.Nullable<tDbType> dbType;

        public string email;

        public string firmName;

        public string ic;

        public string nationality;

        public string pnFirstName;

        public string pnLastName;

        public string pnLastNameAtBirth;

        public string pnMiddleName;

        public string telNumber;

        public string Identifier;

        public string RegistryCode;

        public int dbState;

        public System.Nullable<bool> dbEffectiveOVM;
        
        public System.Nullable<bool> dbOpenAddressing;
    }

    public struct ISDSUserInfo
    {
        public string adCity;

        public string adNumberInMunicipality;

        public string adNumberInStreet;

        public string adState;

        public string adStreet;

        public string adZipCode;

        public System.Nullable<System.DateTime> biDate;

        public string pnFirstName;

        public string pnLastName;

        public string pnLastNameAtBirth;

        public string pnMiddleName;

        public string userID;

        public System.Nullable<long> userPrivils;

        public System.Nullable<tUserType> userType;

        public string ic;

        public string firmname;

        public string caStreet;

        public string caCity;

        public string caZipCode;
    }

    /// <summary>
    /// Stav datové schránky
    /// </summary>
    [Serializable]
    public enum SSWISDSDataBoxStateEnum
    {
        /// <summary>
        /// Neznámý
        /// </summary>
        unknow = 0,
        /// <summary>
        /// Zprístupnená
        /// </summary>
        pristupna = 1,
        /// <summary>
        /// Docasne nepristupná 
        /// </summary>
        docasneNepristupna = 2,
        /// <summary>
        /// Neaktivní
        /// </summary>
        neaktivni = 3,
        /// <summary>
        /// Trvale nepristupnà
        /// </summary>
        trvaleNepristupna = 4,
        /// <summary>
        /// Smazaná
        /// </summary>
        smazana = 5
    };

    /// <summary>
    /// Typ vlastníka datové schránky
    /// </summary>
    [Serializable]
    public enum SSWISDSDataBoxOwnerTypeEnum
    {
        /// <summary>
        /// Neznámý
        /// </summary>
        unknow = 0,
        /// <summary>
        /// Orgán vereverné moci 
        /// </summary>
        OVM = 10,
        /// <summary>
        /// Právnická osoba
        /// </summary>
        PO = 20,
        /// <summary>
        /// Fyzická podnikající osoba
        /// </summary>
        PFO = 30,
        /// <summary>
        /// Fyzická osoba
        /// </summary>
        FO = 40
    };

    /// <summary>
    /// 0 - PASSWORD, 1 - CERT, 2 - HOST_CERT, 3 - USER_CERT
    /// </summary>
    public enum LoginType
    {
        Password = 0,
        Cert = 1,
        HostCert = 2,
        UserCert = 3
    };

    public enum ISDSServiceType
    {
        Operation = 0,
        Info = 1,
        Manipulation = 2,
        Access = 3
    };

    /// <summary>
    /// 0 - test czezbox, 1 - produc
    /// </summary>
    public enum PortalType
    {
        CZebox = 0,
        Prod = 1
    };

    public struct ISDSMessageStatus
    {
        public string MessageID;
        public string StatusCode;
        public string StatusMessage;
    }

    public struct ISDSRecipient
    {
        /// <summary>
        /// Identifikátor datové schránky
        /// </summary>
        public string IDRecipient;

        /// <summary>
        /// Název adresáta (případně pobočky)
        /// </summary>
        public string RecipientOrgUnit;

        /// <summary>
        /// Číslo pobočky
        /// </summary>
        public int RecipientOrgUnitNum;

        /// <summary>
        /// K rukám
        /// </summary>
        public string ToHands;
    }

    public struct ISDSMessageInfo
    {
        public int Ordinal;

        public ISDSDM DM;

        public ISDSMessageEnvelopeInfo EnvelopeInfo;

        public string Type;
    }

}
