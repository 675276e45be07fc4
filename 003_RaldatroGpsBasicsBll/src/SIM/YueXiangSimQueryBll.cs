/*
 * Asks an external IoT HTTP interface for the state of one card. GetSimState reads the account and
 * password from appSettings and builds a JSON body. That body holds a two-stage MD5 signature from
 * Encryption, the MD5 of the password, the date and a timestamp. Post sends it to the configured
 * base URL plus a fixed path, and the JSON reply is deserialized into YueXiangSimQueryDto.
 * printMd5Hex serves both the signature and the password hash.
 */
using Raldatro.LocationExpandService.Address;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Raldatro.GpsBasicsBll.SIM
{
    /// <summary>
    /// 越秀卡调接口查询
    /// </summary>
    public class YueXiangSimQueryBll
    {
        /// <summary>
        /// 获取卡的状态
        /// </summary>
        /// <param name="sim"></param>
        /// <param name="iccid"></param>
        /// <returns></returns>
        public YueXiangSimQueryDto GetSimState(string sim, string iccid, Guid userid)
        {
            string account = System.Configuration.ConfigurationManager.AppSettings["Sim_account"];
            string password = System.Configuration.ConfigurationManager.AppSettings["Sim_password"];
            YueXiangSimQueryDto yuexiangsim = new YueXiangSimQueryDto();
            // The same date and currTime strings go into both the enc signature and the body, so
            // they are computed once from local time here.
            var date = DateTime.Now.ToString("yyyy-MM-dd");
            var currTime = DateTime.Now.GetTime().ToString();
            var wlwdata = new
            {
                enc = Encryption(date, currTime, account),
                date = date,
                currTime = currTime,
                pwd = printMd5Hex(password),
                tenantAccount = account,
                iccids = new Object[] { new { sim, iccid } }
            };
            // Serialization runs before the try, so its exceptions reach the caller instead of
            // returning the empty DTO.
            var body = Raldatro.Framework.Util.JsonSerializer.Serialize(wlwdata);
            try
            {
                // Any exception inside the try returns the DTO built at the start, which stays
                // empty unless deserialization had already replaced it.
                String yuexiang = Post(System.Configuration.ConfigurationManager.AppSettings["YueXiangSimUrl"] + "/iotAPI/api/iot/interface/device/infos", body);
                yuexiangsim = new JsonDataFormat().DeserializeObject<YueXiangSimQueryDto>(yuexiang);

            }
            catch (Exception ex)
            {
                return yuexiangsim;
            }
            return yuexiangsim;
        }



        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="date">时间</param>
        /// <param name="currTime">时间戳</param>
        /// <param name="tenantAccount">账号</param>
        /// <returns></returns>
        private static string Encryption(string date, string currTime, string tenantAccount)
        {
            // The "{{" and "}}" in the format are literal braces. Date D and account A first give
            // md5("D{A}") = E, then the result is md5(T + A + "{" + E + "}") for timestamp T.
            String enc1 = printMd5Hex(string.Format("{0}{{{1}}}", date, tenantAccount));
            return printMd5Hex(string.Format("{0}{1}{{{2}}}", currTime, tenantAccount, enc1));
        }

        /// <summary>
        /// 对字符串进行MD5加密
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string printMd5Hex(string data)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            // Text is hashed as UTF-8, and each of the 16 hash bytes becomes two lowercase hex
            // digits, giving 32 characters.
            byte[] md5data = md5.ComputeHash(Encoding.UTF8.GetBytes(data));

            StringBuilder sBuilder = new StringBuilder();

            foreach (var t in md5data)
            {
                sBuilder.Append(t.ToString("x2").ToLower());
            }
            return sBuilder.ToString();
        }

        /// <summary>
        /// 请求返回卡的状态回
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <param name="headData"></param>
        /// <returns></returns>
        private static string Post(string url, string content,
            Dictionary<HttpRequestHeader, string> headData = null)
        {
            string resultStr = "";
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";

            // Extra headers are optional, and GetSimState passes none.
            if (headData != null)
            {
                foreach (var head in headData)
                {
                    req.Headers.Add(head.Key, head.Value);
                }
            }

            byte[] data = Encoding.UTF8.GetBytes(content);
            // The length is the UTF-8 byte count, not the character count, because non-ASCII
            // characters take several bytes.
            req.ContentLength = data.Length;
            using (Stream reqStream = req.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();
            }
            // HttpWebRequest throws a WebException here for error status codes, which
            // GetSimState's catch absorbs.
            var resp = (HttpWebResponse)req.GetResponse();
            var stream = resp.GetResponseStream();
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                resultStr = reader.ReadToEnd();
            }
            return resultStr;
        }
    }
}
