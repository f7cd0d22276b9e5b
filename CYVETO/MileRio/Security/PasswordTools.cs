using System;
using System.Security.Cryptography;
using System.Text;

namespace CYVETO.MileRio.Security
{
    /// <summary>The hash stored for a password instead of the password (bound to the login, so equal passwords of two users differ).</summary>
    public class PasswordTools
    {
        /// <summary>SHA-256 of the login (case ignored) and the password, in Base64.</summary>
        public string GetHash(string password, string login)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes((login ?? "").ToLowerInvariant() + ":" + (password ?? ""))));
        }
    }
}
