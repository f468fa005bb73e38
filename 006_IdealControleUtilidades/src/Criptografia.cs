/*
 * Encrypts strings with Rijndael so they can be read back, and hashes strings with SHA.
 * Criptografar turns the key and vector into ASCII bytes, encrypts the text through a CryptoStream
 * and returns Base64. Descriptografar undoes those steps in reverse order, so both calls must use
 * the same key and vector strings. The SHA class picks an algorithm from the enum and writes the
 * digest as uppercase hex.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Ideal.Controle.Utilidades
{
    public class RijndaelAESCriptografia
    {
        private const string _Chave32Car = "PLACEHOLDER_AES_KEY_32_CHARS_XXX";
        /// <summary>
        /// Default vector: it must give 16 bytes, the size of a RijndaelManaged block.
        /// </summary>
        private const string _Vetor16Car = "PLACEHOLDER_IV16";

        /// <summary>
        /// Uses the RijndaelManaged defaults (128-bit block, CBC, PKCS7 padding), and the
        /// StreamWriter encodes the text as UTF-8 before it is encrypted.
        /// </summary>
        private static byte[] CriptografarStringParaBytes(string Texto, byte[] Chave, byte[] VetorInicializacao)
        {
            RijndaelManaged AesAlgoritmo = new RijndaelManaged();
            MemoryStream memStream = new MemoryStream();
            AesAlgoritmo.Key = Chave;
            AesAlgoritmo.IV = VetorInicializacao;
            ICryptoTransform criptoTransform = AesAlgoritmo.CreateEncryptor(AesAlgoritmo.Key, AesAlgoritmo.IV);
            using (CryptoStream cryptoStream = new CryptoStream(memStream, criptoTransform, CryptoStreamMode.Write))
            {
                using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
                {
                    streamWriter.Write(Texto);
                }
            }

            // Read only after both usings close, because the last padded block is written when the
            // CryptoStream is disposed. MemoryStream.ToArray still works on a closed stream.
            return memStream.ToArray();
        }

        private static string DescriptografarStringDeBytes(byte[] TextoCriptografado, byte[] Chave, byte[] VetorInicializacao)
        {
            RijndaelManaged rijAlg = new RijndaelManaged();
            string Texto = null;
            rijAlg.Key = Chave;
            rijAlg.IV = VetorInicializacao;
            ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
            using (MemoryStream msDecrypt = new MemoryStream(TextoCriptografado))
            {
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                {
                    using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                    {
                        Texto = srDecrypt.ReadToEnd();
                    }
                }
            }
            return Texto;
        }

        /// <summary>
        /// Esta funçao criptografa o texto informado em stringm onde a chave deve ter no máximo 32 caracteres e o vetor inicicalizaçao deve ter 16 caracteres.
        /// </summary>
        public static string Criptografar(string Texto, string Chave16ou32Car = _Chave32Car, string VetorInic16Car = _Vetor16Car)
        {
            // ASCII gives one byte per character, so a key of 16, 24 or 32 characters gives 128,
            // 192 or 256 bits. Other lengths make the Key setter throw.
            byte[] Chave = Encoding.ASCII.GetBytes(Chave16ou32Car);
            byte[] Vetor = Encoding.ASCII.GetBytes(VetorInic16Car);
            return Convert.ToBase64String(CriptografarStringParaBytes(Texto, Chave, Vetor));

        }

        /// <summary>
        /// Esta funçao descriptografa o texto informado, com no máximo 32 caracteres e o vetor inicicalizaçao com 16 caracteres.
        /// </summary>
        public static string Descriptografar(string TextoCriptografado, string Chave16ou32car = _Chave32Car, string VetorInic16ou32car = _Vetor16Car)
        {
            byte[] Chave = Encoding.ASCII.GetBytes(Chave16ou32car);
            byte[] Vetor = Encoding.ASCII.GetBytes(VetorInic16ou32car);
            // Base64 decoding runs first, so input that is not Base64 throws FormatException
            // before any decryption.
            return DescriptografarStringDeBytes(Convert.FromBase64String(TextoCriptografado), Chave, Vetor);
        }
    }

    public class SHACriptografia
    {
        public enum SHAPadrao
        {
            SHA1,
            SHA256,
            SHA384,
            SHA512
        }

        /// <summary>
        /// Despite its name, this computes a digest that cannot be reversed. It hashes the UTF-8
        /// bytes of the text and writes each byte as two uppercase hex digits, giving 40, 64, 96 or
        /// 128 characters for SHA1, SHA256, SHA384 and SHA512.
        /// </summary>
        public static string Criptografar(string Texto, SHAPadrao Padrao = SHAPadrao.SHA1)
        {
            HashAlgorithm algoritmo = null;

            switch (Padrao)
            {
                case SHAPadrao.SHA1:
                    algoritmo = new SHA1Managed();
                    break;
                case SHAPadrao.SHA256:
                    algoritmo = new SHA256Managed();
                    break;
                case SHAPadrao.SHA384:
                    algoritmo = new SHA384Managed();
                    break;
                case SHAPadrao.SHA512:
                    algoritmo = new SHA512Managed();
                    break;
            }

            byte[] resultado = Encoding.UTF8.GetBytes(Texto);
            resultado = algoritmo.ComputeHash(resultado);

            string strResultado = string.Empty;

            foreach (byte b in resultado)
                strResultado += b.ToString("X2");

            return strResultado;
        }
    }
}
