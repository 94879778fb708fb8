/*
 * Hashes a password into the lowercase hex of its UTF-8 SHA-256 digest, always 64 characters, so
 * equal passwords give equal text. A null password is hashed as an empty string.
 */
using System.Security.Cryptography;
using System.Text;

namespace DrateFen.Utils
{
    /// <summary>One-way password hashing: the stored text is compared, never decoded.</summary>
    public static class Encrypt
    {
        public static string encryptPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
