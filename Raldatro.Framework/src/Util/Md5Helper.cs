using System.Security.Cryptography;
using System.Text;

namespace Raldatro.Framework.Util
{
    public class Md5Helper
    {
        /// <summary>The MD5 of the text's UTF-8 bytes, as 32 lowercase hex digits.</summary>
        public string ComputeHash(string text)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                var result = new StringBuilder(32);
                foreach (var b in hash)
                    result.Append(b.ToString("x2"));
                return result.ToString();
            }
        }
    }

    public static class JsonSerializer
    {
        public static string Serialize(object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }
    }
}
