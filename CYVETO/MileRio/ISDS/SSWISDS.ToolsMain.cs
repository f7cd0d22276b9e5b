/*
 * Holds the settings for logging in to a data box: the service address, the box ID, the user name,
 * the password and an optional certificate. The object is serializable. CheckDataBoxLogin checks
 * these settings in a fixed order and stops at the first one that fails. It then either throws
 * OnlyMessageBoxException with a Czech message or returns false. The certificate checks run only
 * when LoginCertificate is set, and the user name and password are required unless that
 * certificate is marked for login only.
 */
using System;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio.ISDS
{
    /// <summary>
    /// Přihlašovací údaje pro práci s datovou schránkou
    /// </summary>
    [Serializable]
    public class SSWISDSDataBoxLoginInfo
    {
        #region Základní vlastnosti

        private string custombaseuri;
        /// <summary>
        /// URI vlastní webové služby VSDS.
        /// 
        /// Pokud je nastavena nebude se používat výchozí 
        /// https://ws1.mojedatovaschranka.cz při práci s testovací 
        /// datovou schránkou nebo https://ws1c.mojedatovaschranka.cz 
        /// při práci s ostrou datovou schránkou..
        /// </summary>
        public string CustomBaseURI
        {
            get { return custombaseuri; }
            set { custombaseuri = value; }
        }

        private string iddatabox;
        /// <summary>
        /// Identifikační číslo datové schránky služby, pro kterou je tato aplikace registrována.
        /// </summary>
        public string IDDataBox
        {
            get { return iddatabox; }
            set { iddatabox = value; }
        }

        private string login;
        /// <summary>
        /// Uživatelské jméno pro přihlášení do datové schránky.
        /// </summary>
        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        private string password;
        /// <summary>
        /// Uživatelské heslo pro přihlášení do datové schránky
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        #endregion

        /// <summary>
        /// For a class type, default is null, so a new instance has no certificate and
        /// CheckDataBoxLogin skips the certificate checks.
        /// </summary>
        private SSWISDSCertificateForLoginInfo certificateforlogininfo = default(SSWISDSCertificateForLoginInfo);
        /// <summary>
        /// Pokud je vyplněna a není prázdná, potom se použije certifikát          /// </summary>
        public SSWISDSCertificateForLoginInfo LoginCertificate
        {
            get { return certificateforlogininfo; }
            set { certificateforlogininfo = value; }
        }

        /// <summary>
        /// Zkontroluje zadání a pokud je nějakým způsobem špatně, potom po
        /// příznaku vyhodí chybu chybu OnlyMessageBoxException.
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckDataBoxLogin(Boolean throwExIfSomethingWrong = true)
        {
            // Becomes false at the first failed check, and every later check tests it first. With
            // throwing turned off, only the first problem decides the result and the remaining
            // checks are skipped.
            Boolean v_b_noproblem = true;

            // A null or empty service address fails before anything else is examined, even when a
            // certificate is set.
            if (string.IsNullOrEmpty(custombaseuri))
            {
                v_b_noproblem = false;
                if (throwExIfSomethingWrong)
                    throw new OnlyMessageBoxException("Adresa webové služby není zadána.");
            }

            if (v_b_noproblem && string.IsNullOrEmpty(iddatabox))
            {
                v_b_noproblem = false;
                if (throwExIfSomethingWrong)
                    throw new OnlyMessageBoxException("ID vlastní datové schránky (odesílatele) není zadáno.");
            }

            // The certificate checks run only when a LoginCertificate object is assigned; null
            // leaves only the name and password checks.
            if (v_b_noproblem && LoginCertificate != null)
            {
                // An assigned certificate with no thumbprint, file path, password or
                // X509Certificate object counts as empty and fails. If any one of these is filled,
                // the else branch runs instead.
                if (v_b_noproblem && string.IsNullOrEmpty(LoginCertificate.CertificateThumbPrintInWindowsCertStore)
                    && string.IsNullOrEmpty(LoginCertificate.CertificateFilePath)
                    && string.IsNullOrEmpty(LoginCertificate.CertificatePassword)
                    && LoginCertificate.X509Certificate == null)
                {
                    v_b_noproblem = false;
                    if (throwExIfSomethingWrong)
                        throw new OnlyMessageBoxException("Je nastaven příznak pro příhlášení k datové schránce pomocí certifikátu, ale nejsou " 
                            + "zadány žádné informace o certifikátu.");
                }
                else
                {
                    // A file on disk needs its password: a path of "a.pfx" with an empty password
                    // fails here.
                    if (v_b_noproblem
                        && (!string.IsNullOrEmpty(LoginCertificate.CertificateFilePath))
                        && (string.IsNullOrEmpty(LoginCertificate.CertificatePassword)))
                    {
                        v_b_noproblem = false;

                        if (throwExIfSomethingWrong)
                            throw new OnlyMessageBoxException("Je nastaven příznak pro příhlášení k datové schránce pomocí certifikátu z disku, ale " 
                                + "není zadáno heslo k certifikátu na disku.");
                    }
                    // A password without a file path also fails. A thumbprint alone, or an
                    // X509Certificate object alone, passes both checks, because they only compare
                    // the path with the password.
                    if (v_b_noproblem
                        && (string.IsNullOrEmpty(LoginCertificate.CertificateFilePath))
                        && (!string.IsNullOrEmpty(LoginCertificate.CertificatePassword)))
                    {
                        v_b_noproblem = false;

                        if (throwExIfSomethingWrong)
                            throw new OnlyMessageBoxException("Je nastaven příznak pro příhlášení k datové schránce pomocí certifikátu, je zadáno "
                                + "heslo k certifikátu na disku, ale není zadána cesta k certifikátu na disku.");
                    }
            
                }
            }

            // The name and password are required when there is no certificate or when
            // UseCertificateOnlyForLogin is false. So a certificate that is not marked for login
            // only still needs both.
            if (v_b_noproblem && (LoginCertificate == null || !LoginCertificate.UseCertificateOnlyForLogin))
            {
                if (v_b_noproblem && (string.IsNullOrEmpty(login)))
                {
                    v_b_noproblem = false;
                    if (throwExIfSomethingWrong)
                        throw new OnlyMessageBoxException("Uživatelské jméno pro přihlášení do vlastní datové schránky (odesílatele) není zadáno.");
                }

                // The password is checked only after the user name has passed.
                if (v_b_noproblem && (string.IsNullOrEmpty(password)))
                {
                    v_b_noproblem = false;
                    if (throwExIfSomethingWrong)
                        throw new OnlyMessageBoxException("Heslo pro přihlášení do vlastní datové schránky (odesílatele) není zadáno.");
                }
            }

            // Returns true only when every check that applies has passed. With throwing turned on,
            // a false result never comes back, because each failure throws first.
            return v_b_noproblem;
        }
    }
}
