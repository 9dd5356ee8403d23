/*
 * Offers two static helpers and one instance check. AES_Encrypt turns a string into Base64 AES
 * ciphertext, and EncodeUrlValue percent-encodes the '+' and '/' characters that Base64 can
 * produce. CheckContainerDigit tests an 11-character container number against its final check
 * digit, using GetAlphaInteger to score the four letter positions.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace EvnoTro.Models
{
    public class clsCommonFunc
    {
        private const string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

        public static string AES_Encrypt(string input)
        {
            try
            {
                using RijndaelManaged aes = new RijndaelManaged();
                using MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                // The key is 32 bytes, so AES-256. The 16-byte MD5 hash is copied into it twice,
                // the second copy starting at offset 15, and a decryptor must rebuild exactly
                // these bytes.
                byte[] key = new byte[32];
                byte[] temp = md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(EncryptionKey));
                Array.Copy(temp, 0, key, 0, 16);
                Array.Copy(temp, 0, key, 15, 16);
                aes.Key = key;
                // ECB uses no IV, so the Base64 text plus the key is all that decryption needs.
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                using ICryptoTransform AESTransform = aes.CreateEncryptor();
                // ASCII encoding turns non-ASCII characters into '?' before encryption.
                byte[] Data = ASCIIEncoding.ASCII.GetBytes(input);
                return Convert.ToBase64String(AESTransform.TransformFinalBlock(Data, 0, Data.Length));
            }
            catch (Exception ex)
            {
                // Any failure, including a null input, yields an empty string, so an empty result
                // is the only failure signal.
                return string.Empty;
            }

        }

        public static string EncodeUrlValue(string input)
        {
            // '=' padding is left untouched; a null input throws.
            return input.Replace(@"+", @"%2B").Replace(@"/", @"%2F");
        }

        public bool CheckContainerDigit(string sContainerNo)
        {
            int iCalDigit;
            int iDigit;
            int iTotal = 0;

            // Spaces are removed first, so "CSQU 305438 3" is checked as "CSQU3054383".
            sContainerNo = sContainerNo.Replace(" ", string.Empty);

            // Letters weigh 1, 2, 4 and 8, and digits 16 through 512. For CSQU3054383 this gives
            // 13+60+112+256 plus 48+0+320+512+768+4096 = 6185, and 6185 % 11 = 3 matches the last
            // digit.
            if (sContainerNo.Length == 11)
            {
                iTotal = iTotal + GetAlphaInteger(sContainerNo.Substring(0, 1));
                iTotal = iTotal + GetAlphaInteger(sContainerNo.Substring(1, 1)) * 2;
                iTotal = iTotal + GetAlphaInteger(sContainerNo.Substring(2, 1)) * 4;
                iTotal = iTotal + GetAlphaInteger(sContainerNo.Substring(3, 1)) * 8;
                // A non-digit in positions 4 to 10 makes Convert.ToInt32 throw a FormatException,
                // which is not caught here.
                iTotal = iTotal + Convert.ToInt32(sContainerNo.Substring(4, 1)) * 16;
                iTotal = iTotal + Convert.ToInt32(sContainerNo.Substring(5, 1)) * 32;
                iTotal = iTotal + Convert.ToInt32(sContainerNo.Substring(6, 1)) * 64;
                iTotal = iTotal + Convert.ToInt32(sContainerNo.Substring(7, 1)) * 128;
                iTotal = iTotal + Convert.ToInt32(sContainerNo.Substring(8, 1)) * 256;
                iTotal = iTotal + Convert.ToInt32(sContainerNo.Substring(9, 1)) * 512;
                iDigit = Convert.ToInt32(sContainerNo.Substring(10, 1));
                iCalDigit = iTotal % 11;
                // A remainder of 10 is treated as check digit 0.
                if (iCalDigit == 10)
                {
                    iCalDigit = 0;
                }
                if (iCalDigit == iDigit) return true; else return false;
            }
            return false;
        }

        private short GetAlphaInteger(string sAlpha)
        {
            // Counts up from 10 for 'A', stepping one per letter but jumping past 11, 22 and 33,
            // so B = 12, L = 23, V = 34 and Z = 38.
            short j = 10;
            int p = Convert.ToChar(sAlpha) - 65;
            for (short i = 1; i <= p; i++)
            {
                j++;
                // The break cases reach the extra j++ below; every other value continues the loop.
                switch (j)
                {
                    case 11:
                        {
                            break;
                        }

                    case 22:
                        {
                            break;
                        }

                    case 33:
                        {
                            break;
                        }

                    default:
                        {
                            continue;
                        }
                }
                j++;
            }
            return j;
        }
    }
}
