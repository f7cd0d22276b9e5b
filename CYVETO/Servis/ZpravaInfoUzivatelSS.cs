using System;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace CYVETO.Servis
{
    /// <summary>
    /// Info o přečtení zprávy uživatelem
    /// </summary>
    [Serializable()]
    public class ZpravaInfoUzivatelSS
    {
        /// <summary>Název DB tabulky pro danou sadu</summary>
        public static string STSTableName = "stsZpravaInfoUzivatel";

        /// <summary>
        /// Binary serialization stores these private fields by name, so renaming one breaks reading
        /// previously serialized instances.
        /// </summary>
        private Guid? id;//PK
        private Guid cUzivatelId;//FK - id uzivatele
        private Guid stsZpravaInfoId;//FK - info o zprávě
        /// <summary>
        /// Null means the user has not read the message yet; a value records when they read it.
        /// </summary>
        private DateTime? precteno;//Datum a čas přečtení
        private string celeJmeno;//Celé jmeno uzivatele
        private string login;//Login uzivatele

        public Guid? ID
        {
            get { return id; }
            set { id = value; }
        }

        public Guid CUzivatel_id
        {
            get { return cUzivatelId; }
            set { cUzivatelId = value; }
        }

        public Guid StsZpravaInfo_id
        {
            get { return stsZpravaInfoId; }
            set { stsZpravaInfoId = value; }
        }

        public DateTime? Precteno
        {
            get { return precteno; }
            set { precteno = value; }
        }

        public string CeleJmeno
        {
            get { return celeJmeno; }
            set { celeJmeno = value; }
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when
        /// deserializing.
        /// </summary>
        public ZpravaInfoUzivatelSS()
        {
        }
    }
}
