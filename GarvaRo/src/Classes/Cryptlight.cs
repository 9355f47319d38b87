using System;
using System.Security.Cryptography;
using System.Text;

namespace GarvaRo.Classes
{
    /// <summary>
    /// 顧客情報（電話番号・住所など）の暗号化・復号（AES、鍵は暗号コードから作る。結果はBase64）。
    /// 同じ暗号コードと値からはいつも同じ暗号文になる（暗号文のまま検索できる）。
    /// </summary>
    public class Cryptlight
    {
        /// <summary>
        /// 暗号化する（暗号コードか値が空ならそのまま返す）
        /// </summary>
        public string EnCrypt(string code, string text)
        {
            if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(text)) return text;
            using (Aes aes = Create(code))
            using (ICryptoTransform t = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 復号する（暗号化されていない値・空の値はそのまま返す）
        /// </summary>
        public string DeCrypt(string code, string text)
        {
            if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(text)) return text;
            try
            {
                byte[] data = Convert.FromBase64String(text);
                if (data.Length == 0 || data.Length % 16 != 0) return text;
                using (Aes aes = Create(code))
                using (ICryptoTransform t = aes.CreateDecryptor())
                {
                    return new UTF8Encoding(false, true).GetString(t.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (FormatException)
            {
                return text;
            }
            catch (CryptographicException)
            {
                return text;
            }
            catch (ArgumentException)
            {
                return text;
            }
        }

        private static Aes Create(string code)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(code));
                byte[] iv = new byte[16];
                Array.Copy(sha.ComputeHash(Encoding.UTF8.GetBytes("iv" + code)), iv, 16);
                aes.IV = iv;
            }
            return aes;
        }
    }
}
