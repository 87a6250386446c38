using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EasyTVRadio
{
    /// <summary>
    /// Symmetric encryption of text with a password: the key is taken from the password, and the
    /// encrypted text is given as Base64.
    /// </summary>
    public class SymmCrypto
    {
        public enum SymmProvEnum
        {
            DES
        }

        private SymmetricAlgorithm mobjCryptoService;

        public SymmCrypto(SymmProvEnum NetSelected)
        {
            mobjCryptoService = new DESCryptoServiceProvider();
        }

        /// <summary>
        /// The password's bytes, cut or padded with spaces to the algorithm's key size.
        /// </summary>
        private byte[] GetLegalKey(string Key)
        {
            int size = mobjCryptoService.LegalKeySizes[0].MinSize / 8;
            return Encoding.ASCII.GetBytes(Key.PadRight(size).Substring(0, size));
        }

        public string Encrypting(string Source, string Key)
        {
            byte[] bytIn = Encoding.UTF8.GetBytes(Source);
            byte[] bytKey = GetLegalKey(Key);
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, mobjCryptoService.CreateEncryptor(bytKey, bytKey), CryptoStreamMode.Write))
                {
                    cs.Write(bytIn, 0, bytIn.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Throws when the text is not Base64 or was not encrypted with this key.
        /// </summary>
        public string Decrypting(string Source, string Key)
        {
            byte[] bytIn = Convert.FromBase64String(Source);
            byte[] bytKey = GetLegalKey(Key);
            using (MemoryStream ms = new MemoryStream(bytIn))
            using (CryptoStream cs = new CryptoStream(ms, mobjCryptoService.CreateDecryptor(bytKey, bytKey), CryptoStreamMode.Read))
            using (StreamReader sr = new StreamReader(cs, Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
