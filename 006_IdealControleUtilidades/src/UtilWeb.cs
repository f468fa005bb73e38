/*
 * Web helpers that show messages in an ASP.NET Label, turn text into tokens that can travel in a
 * URL and back, and print SHA1 digests. URLEncrypt runs text through Encrypt: UTF-8 bytes,
 * TripleDES in ECB mode with PKCS7 padding, then Base64 or the nested Base32 encoding. It then
 * URL-encodes the result. URLDecrypt URL-decodes and calls Decrypt, which undoes those steps in
 * reverse. Both fall back to the static key read from configuration, so a token decodes only with
 * the key and Base32String flag used to make it.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;

namespace Ideal.Controle.Utilidades
{
    /// <summary>
    /// Contém funções utilitárias para Web.
    /// </summary>
    public class UtilWeb
    {
        // The key used when a call gives none: the setting ChaveURL of the program's config.
        private static string _Chave = ConfigurationManager.AppSettings["ChaveURL"];

        /// <summary>
        /// Joins the messages of the exception and each inner exception with "&lt;br /&gt;",
        /// outermost first, so an error "A" wrapping "B" shows "A&lt;br /&gt;B". A null exception
        /// passes null text, which hides the label.
        /// </summary>
        public static void MensagemExibir(Label Mensagem, Exception Erro)
        {
            string ListaErros = null;
            if (Erro != null)
            {
                ListaErros = Erro.Message;
                for (Exception exc = Erro; exc.InnerException != null; exc = exc.InnerException)
                    ListaErros += "<br />" + exc.InnerException.Message;
            }
            MensagemExibir(Mensagem, ListaErros, true);
        }

        public static void MensagemExibir(Label Mensagem, string Texto = null, bool Erro = true)
        {
            Mensagem.Text = Texto;
            // The label is hidden whenever there is no text, so calling with no arguments clears
            // it and hides it.
            Mensagem.Visible = !string.IsNullOrEmpty(Texto);

            if (Erro)
                Mensagem.CssClass = "mensagem";
            else
                Mensagem.CssClass = "mensagemsucesso";
        }

        /// <summary>
        /// Esta funçao é designada a dar embaralhamento no código para ser passado na URL Encode.
        /// </summary>
        public static string URLEncrypt(string Texto, string Chave = null, bool Base32String = false)
        {
            // Base64 output can contain '+', '/' and '=', which UrlEncode escapes; the Base32 form
            // uses only letters and digits.
            string strResultado = HttpUtility.UrlEncode(Encrypt(Texto, Chave, Base32String));
            return strResultado;
        }

        public static string URLDecrypt(string Texto, string Chave = null, bool Base32String = false)
        {
            string strResultado = Decrypt(HttpUtility.UrlDecode(Texto), Chave, Base32String);
            return strResultado;
        }

        private static string Encrypt(string Texto, string Chave = null, bool Base32String = false)
        {
            if (Chave == null)
                Chave = _Chave;

            byte[] bytes = Encoding.UTF8.GetBytes(Texto);
            TripleDESCryptoServiceProvider cryptoServiceProvider = new TripleDESCryptoServiceProvider();

            // The key's UTF-8 bytes must number 16 or 24, the sizes TripleDES accepts, or the
            // setter throws. ECB takes no IV, so the same text and key always give the same token.
            cryptoServiceProvider.Key = Encoding.UTF8.GetBytes(Chave);
            cryptoServiceProvider.Mode = CipherMode.ECB;
            cryptoServiceProvider.Padding = PaddingMode.PKCS7;

            ICryptoTransform cryptoTransform = cryptoServiceProvider.CreateEncryptor();
            byte[] resultado = cryptoTransform.TransformFinalBlock(bytes, 0, bytes.Length);
            cryptoServiceProvider.Clear();
            string strResultado;
            if (!Base32String)
                strResultado = Convert.ToBase64String(resultado, 0, resultado.Length);
            else
                strResultado = Base32Encoding.ToBase32String(resultado);
            return strResultado;
        }

        private static string Decrypt(string Texto, string Chave, bool Base32String = false)
        {
            if (Chave == null)
                Chave = _Chave;

            byte[] bytes;
            // Must match the encoding chosen at encryption; reading Base64 as Base32, or the other
            // way round, gives the wrong bytes.
            if (!Base32String)
                bytes = Convert.FromBase64String(Texto);
            else
                bytes = Base32Encoding.FromBase32String(Texto);
            TripleDESCryptoServiceProvider cryptoServiceProvider = new TripleDESCryptoServiceProvider();

            cryptoServiceProvider.Key = Encoding.UTF8.GetBytes(Chave);
            cryptoServiceProvider.Mode = CipherMode.ECB;
            cryptoServiceProvider.Padding = PaddingMode.PKCS7;

            ICryptoTransform cryptoTransform = cryptoServiceProvider.CreateDecryptor();
            byte[] resultado = cryptoTransform.TransformFinalBlock(bytes, 0, bytes.Length);
            cryptoServiceProvider.Clear();
            string strResultado = Encoding.UTF8.GetString(resultado);
            return strResultado;
        }

        private static byte[] SHA1Hash(string Texto)
        {
            HashAlgorithm alg = SHA1.Create();
            // Hashes the UTF-8 bytes of the text; SHA1HashObter prints the 20-byte result as 40
            // uppercase hex digits.
            return alg.ComputeHash(Encoding.UTF8.GetBytes(Texto));
        }

        public static string SHA1HashObter(string inputString)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in SHA1Hash(inputString))
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// Packs bytes into 5-bit groups, least significant bit first, and writes each group as a
        /// character of ValidChars. n bytes give ceil(8n/5) characters with no padding, so one byte
        /// makes two characters and two bytes make four.
        /// </summary>
        public class Base32Encoding
        {
            /// <summary>
            /// Holds 32 distinct characters, and a character's index is the 5-bit value it stands
            /// for.
            /// </summary>
            private static string ValidChars = "QAZ2WSX3EDC4RFV5TGB6YHN7UJM8K9LP";

            public static string ToBase32String(byte[] bytes)
            {
                StringBuilder sb = new StringBuilder();
                byte index;
                // hi is the bit position, counted from bit 0 of the current byte, where the next
                // group ends. Above 8 the group runs into the next byte; at exactly 8 it ends on
                // the byte's top bit.
                int hi = 5;
                int currentByte = 0;

                while (currentByte < bytes.Length)
                {
                    if (hi > 8)
                    {
                        // Takes the top bits of the current byte and ORs in the next byte's low
                        // bits shifted up. With hi at 10 that is bits 5-7 of one byte plus bits
                        // 0-1 of the next; at the last byte the upper bits stay zero.
                        index = (byte)(bytes[currentByte++] >> (hi - 5));
                        if (currentByte != bytes.Length)
                        {
                            index = (byte)((byte)(bytes[currentByte] << (16 - hi)) >> 3 | index);
                        }

                        hi -= 3;
                    }
                    else if (hi == 8)
                    {
                        index = (byte)(bytes[currentByte++] >> 3);
                        hi -= 3;
                    }
                    else
                    {
                        // The byte casts drop bits shifted past bit 7, keeping bits hi-5 to hi-1.
                        // For hi 5 these are the low 5 bits, so byte 0xFF gives index 31 here and
                        // then index 7 from its top bits.
                        index = (byte)((byte)(bytes[currentByte] << (8 - hi)) >> 3);
                        hi += 5;
                    }

                    sb.Append(ValidChars[index]);
                }

                return sb.ToString();
            }

            public static byte[] FromBase32String(string str)
            {
                // Five bits per character, rounded down, so the unused bits of the last character
                // are dropped: two characters give 1 byte, four give 2.
                int numBytes = str.Length * 5 / 8;
                byte[] bytes = new byte[numBytes];

                // Upper-casing lets lower-case input decode the same way.
                str = str.ToUpper();

                // A two-character string holds one byte: the first index supplies its low 5 bits
                // and the second its top 3. Indices 31 and 7 give 31 | 7<<5 = 255.
                if (str.Length < 3)
                {
                    bytes[0] = (byte)(ValidChars.IndexOf(str[0]) | (ValidChars.IndexOf(str[1]) << 5));
                    return bytes;
                }

                int bitBuffer = (ValidChars.IndexOf(str[0]) | (ValidChars.IndexOf(str[1]) << 5));
                // bitBuffer keeps pending bits with the oldest at bit 0, and bitBufferIndex counts
                // them. Each output byte takes the low 8 bits, then new characters are added above
                // the rest until 8 bits are pending or the input runs out.
                int bitBufferIndex = 10;
                int currentCharIndex = 2;

                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = (byte)bitBuffer;
                    bitBuffer >>= 8;
                    bitBufferIndex -= 8;

                    while (bitBufferIndex < 8 && currentCharIndex < str.Length)
                    {
                        bitBuffer |= ValidChars.IndexOf(str[currentCharIndex++]) << bitBufferIndex;
                        bitBufferIndex += 5;
                    }
                }

                return bytes;
            }
        }
    }
}
