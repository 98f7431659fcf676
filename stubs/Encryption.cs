// Stand-in for the outside encryption library "Encryption" (Encryption.Data, Encryption.Symmetric)
// that ProtectionManager calls; no registry serves it. Only those members, handing the work on to
// the framework's Rijndael (System.Security.Cryptography).
using System;
using System.Security.Cryptography;
using System.Text;

namespace Encryption
{
    /// <summary>
    /// Bytes to encrypt or decrypt, made from text or from hex.
    /// </summary>
    public class Data
    {
        internal byte[] Bytes = new byte[0];

        public Data()
        {
        }

        public Data(string sText)
        {
            Bytes = Encoding.UTF8.GetBytes(sText);
        }

        public string Text
        {
            get { return Encoding.UTF8.GetString(Bytes); }
        }

        /// <summary>
        /// Two hex digits a byte; text that is not hex throws.
        /// </summary>
        public string Hex
        {
            set
            {
                if (value.Length % 2 != 0)
                {
                    throw new FormatException("Hex length");
                }
                Bytes = new byte[value.Length / 2];
                for (int iByte = 0; iByte < Bytes.Length; iByte++)
                {
                    Bytes[iByte] = byte.Parse(value.Substring(iByte * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                }
            }
        }

        public string ToHex()
        {
            return BitConverter.ToString(Bytes).Replace("-", string.Empty);
        }
    }

    /// <summary>
    /// Symmetric encryption with the key's bytes (padded or cut to a size the provider accepts) and
    /// either a fixed or a new random initialisation vector.
    /// </summary>
    public class Symmetric
    {
        public enum Provider
        {
            Rijndael
        }

        private SymmetricAlgorithm mcAlgorithm = Rijndael.Create();

        public Symmetric(Provider pProvider, bool bUseDefaultInitializationVector)
        {
            if (bUseDefaultInitializationVector)
            {
                mcAlgorithm.IV = new byte[mcAlgorithm.BlockSize / 8];
            }
        }

        public Data Encrypt(Data cData, Data cKey)
        {
            return Transform(cData, mcAlgorithm.CreateEncryptor(GetKey(cKey), mcAlgorithm.IV));
        }

        public Data Decrypt(Data cData, Data cKey)
        {
            return Transform(cData, mcAlgorithm.CreateDecryptor(GetKey(cKey), mcAlgorithm.IV));
        }

        private byte[] GetKey(Data cKey)
        {
            byte[] abKey = (byte[])cKey.Bytes.Clone();
            Array.Resize(ref abKey, abKey.Length <= 16 ? 16 : abKey.Length <= 24 ? 24 : 32);
            return abKey;
        }

        private static Data Transform(Data cData, ICryptoTransform cTransform)
        {
            using (cTransform)
            {
                return new Data { Bytes = cTransform.TransformFinalBlock(cData.Bytes, 0, cData.Bytes.Length) };
            }
        }
    }
}
