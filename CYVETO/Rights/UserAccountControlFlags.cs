using System;

namespace CYVETO.Rights
{
    /// <summary>
    ///     https://support.microsoft.com/cs-cz/kb/305144
    /// </summary>
    [Serializable]
    public enum UserAccountControlFlags
    {
        /// <summary>
        /// These are bit flags, each a distinct power of two, so an account's value is their sum.
        /// For example, NORMAL_ACCOUNT plus ACCOUNTDISABLE gives 512 + 2 = 514. Test a flag with a
        /// bitwise AND, not with equality.
        /// </summary>
        SCRIPT = 1, // CONTROLS_ACCOUNTFLAGS :      000000001 logon script is executed
        ACCOUNTDISABLE = 2, // CONTROLS_ACCOUNTFLAGS :      000000002 the user's account is disabled
        HOMEDIR_REQUIRED = 8, //  CONTROLS_ACCOUNTFLAGS :      000000008 the home folder is required
        LOCKOUT = 16, //   CONTROLS_ACCOUNTFLAGS :      000000016 the account is currently locked
        PASSWD_NOTREQD = 32, // CONTROLS_ACCOUNTFLAGS :      000000032 no password is required for the user's account
        PASSWD_CANT_CHANGE = 64, // CONTROLS_ACCOUNTFLAGS :      000000064 the user can't change the account password
        /// <summary>
        /// Value 4 is not defined here, so a raw value that contains bit 4 has no matching name
        /// when cast to this enum.
        /// </summary>
        ENCRYPTED_TEXT_PWD_ALLOWED = 128,
        TEMP_DUPLICATE_ACCOUNT = 256, // CONTROLS_ACCOUNTFLAGS :      000000256 the account is a duplicate account for users from untrusted domains
        /// <summary>
        /// A value of 512 alone describes an ordinary enabled account; any other flag makes the
        /// value differ from 512.
        /// </summary>
        NORMAL_ACCOUNT = 512, //   CONTROLS_ACCOUNTFLAGS :      000000512 the account is a default account type that represents a typical user
        INTERDOMAIN_TRUST_ACCOUNT = 2048, //  CONTROLS_ACCOUNTFLAGS :      000002048 the account is for a system domain that trusts other domains
        WORKSTATION_TRUST_ACCOUNT = 4096, //   CONTROLS_ACCOUNTFLAGS :      000004096 the account is a computer account for a computer running Microsoft Windows NT 4.0 Workstation, Windows NT 4.0 Server, Windows 2000 Professional, or Windows 2000 Server that is a member of this domain
        SERVER_TRUST_ACCOUNT = 8192, //    CONTROLS_ACCOUNTFLAGS :      000008192 the account is a computer account for a domain controller that is a member of this domain
        /// <summary>
        /// Flags above 65535 do not fit in 16 bits, so the full value must be read as a 32-bit
        /// integer.
        /// </summary>
        DONT_EXPIRE_PASSWORD = 65536, // CONTROLS_ACCOUNTFLAGS :      000065536 represents the password, which should never expire on the account
        MNS_LOGON_ACCOUNT = 131072, // CONTROLS_ACCOUNTFLAGS :      000131072 this is an MNS logon account
        SMARTCARD_REQUIRED = 262144, // CONTROLS_ACCOUNTFLAGS :      000262144 when this flag is set, it forces the user to log on by using a smart card
        TRUSTED_FOR_DELEGATION = 524288, // CONTROLS_ACCOUNTFLAGS :      000524288 when this flag is set, the service account (the user or computer account) under which a service runs is trusted for Kerberos delegation
        NOT_DELEGATED = 1048576, //    CONTROLS_ACCOUNTFLAGS :      001048576 when this flag is set, the security context of the user isn't delegated to a service even if the service account is set as trusted for Kerberos delegation
        USE_DES_KEY_ONLY = 2097152, //   CONTROLS_ACCOUNTFLAGS :      002097152 (Windows 2000/Windows Server 2003) restrict this principal to use only Data Encryption Standard (DES) encryption types for keys
        DONT_REQ_PREAUTH = 4194304, //    CONTROLS_ACCOUNTFLAGS :      004194304 this account doesn't require Kerberos preauthentication for logging on
        PASSWORD_EXPIRED = 8388608, //  CONTROLS_ACCOUNTFLAGS :      008388608 (Windows 2000/Windows Server 2003) the user's password has expired
        /// <summary>
        /// This is the highest defined bit; larger values from the directory still cast to the enum
        /// but have no name.
        /// </summary>
        TRUSTED_TO_AUTH_FOR_DELEGATION = 16777216 //   CONTROLS_ACCOUNTFLAGS :      016777216 the account is enabled for delegation
    }
}
