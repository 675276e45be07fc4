using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Raldatro.OpenApi.WeiXin.Extended.Payment
{
    /// <summary>
    /// 微信支付签名(MD5)：非空参数按名称 ASCII 排序拼成 k=v&amp;…，末尾加 &amp;key=支付密钥，取 MD5 大写
    /// </summary>
    public class PaymentSign
    {
        public string CreateSign<T>(T data, string key)
        {
            var fields = typeof(T).GetProperties()
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .Where(p => !string.Equals(p.Name, "sign", StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(p.Name, "paySign", StringComparison.OrdinalIgnoreCase))
                .Select(p => new { p.Name, Value = Convert.ToString(p.GetValue(data, null), System.Globalization.CultureInfo.InvariantCulture) })
                .Where(f => !string.IsNullOrEmpty(f.Value))
                .OrderBy(f => f.Name, StringComparer.Ordinal)
                .Select(f => f.Name + "=" + f.Value);
            var text = string.Join("&", fields) + "&key=" + key;
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }
    }
}
