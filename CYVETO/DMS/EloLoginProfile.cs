using System;

namespace CYVETO.DMS
{
    /// <summary>
    /// Holotyp udajov pre prihlasovanie do Elo servera
    /// </summary>
    public class EloLoginProfile
    {
        /// <summary>
        /// Immutable after construction, so the hash stays stable for as long as the profile is a
        /// dictionary key or set member.
        /// </summary>
        private readonly string sessionId;
        private readonly string password;
        private readonly string url;
        private readonly string eloAdminName;
        private readonly string cyvetoUser;

        /// <summary>
        /// Vytvori profil prihlasovacich udajov do ELO DMS
        /// </summary>
        /// <param name="sessionId">ESSW session identifikator</param>
        /// <param name="url">Url DMS</param>
        /// <param name="eloAdminName">Admin name pre ELO login</param>
        /// <param name="password">Nesifrovane heslo pre login</param>
        /// <param name="cyvetoUser">prihlasovacie meno uzivatela zo CYVETO (treba pri logovani odoslanych agend a ich prilohach)</param>
        internal EloLoginProfile(string sessionId, string url, string eloAdminName, string password, string cyvetoUser)
        {
            this.sessionId = sessionId;
            this.url = url;
            this.eloAdminName = eloAdminName;
            // Stored in plain text; callers pass it already decrypted.
            this.password = password;
            // Not part of equality or hashing: two users with the same url, admin name and
            // password get equal profiles.
            this.cyvetoUser = cyvetoUser;
        }

        /// <summary>Session identifikator prihlaseneho uzivatela.</summary> 
        internal string SessionId
        {
            get { return this.sessionId; }
        }
        /// <summary>Url DMS.</summary>
        public string Url
        {
            get { return this.url; }
        }
        /// <summary>Admin name pre ELO login.</summary>
        public string EloAdminName
        {
            get { return this.eloAdminName; }
        }
        /// <summary>Nesifrovane heslo pre ELO login.</summary>
        public string Password
        {
            get { return this.password; }
        }
        /// <summary>Prihlasovaci login usera v CYVETO.</summary>
        public string CyvetoUser
        {
            get { return this.cyvetoUser; }
        }

        /// <summary>
        /// Porovna profil s prijatym objektom.
        /// </summary>
        /// <param name="obj">objekt ktory prisiel na porovnavanie.</param>
        /// <returns>BOOL -> TRUE ak ide o rovnaky profil, inak FALSE.</returns>
        public override bool Equals(object obj)
        {
            //Equals(EloLoginProfile elp) ocakava typ EloLoginProfile, tak to tu pretypujem, inak zhodi aplikaciu
            EloLoginProfile elp = obj as EloLoginProfile;
            // Anything that is not an EloLoginProfile, including null, is unequal instead of
            // raising a cast error.
            if (elp != null)
                return this.Equals(elp);
            else
                return false;
        }

        /// <summary>
        /// Porovna url, admin name a heslo s prijatym profilom.
        /// </summary>
        /// <param name="elp">EloLoginProfile ktory prisiel na porovnanie.</param>
        /// <returns>BOOL -> TRUE ak sa url, admin name a heslo zhoduju, inak FALSE.</returns>
        public bool Equals(EloLoginProfile elp)
        {
            // Compares only url, admin name and password, the same three fields GetHashCode uses,
            // so equal profiles always hash alike.
            if (elp != null)
                return string.Equals(this.url, elp.url) &&
                       string.Equals(this.eloAdminName, elp.eloAdminName) &&
                       string.Equals(this.password, elp.password);
            else
                return false;
        }

        /// <summary>
        /// Ziska hashcode z this.url, this.eloAdminName a this.password.
        /// </summary>
        /// <returns>INT</returns>
        public override int GetHashCode()
        {
            //
            // http://stackoverflow.com/questions/263400/what-is-the-best-algorithm-for-an-overridden-system-object-gethashcode
            //
            int hash = 17;
            // Throws NullReferenceException if url, admin name or password is null, although
            // Equals accepts nulls there.
            hash = hash * 37 + this.url.GetHashCode();
            hash = hash * 37 + this.eloAdminName.GetHashCode();
            hash = hash * 37 + this.password.GetHashCode();

            // Unchecked arithmetic by default, so overflow wraps silently; that is fine for a
            // hash.
            return hash;
        }

        /// <summary>
        /// Prevedie data o sesii na string.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // The output masks the password.
            return "EloLoginProfile " + this.eloAdminName + ":****@ " + this.url;
        }

    }
}
