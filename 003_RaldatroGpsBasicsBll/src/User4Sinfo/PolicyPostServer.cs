/*
 * Builds an insurance policy request for a vehicle and posts it as JSON to an external open API,
 * returning the parsed reply. OrganizeData signs a string made of the app key, secret, a
 * nine-digit random nonce and a millisecond timestamp with SHA-1. It then assembles the request
 * head and a single policyInfo entry from the vehicle's basic info. The static helpers supply the
 * nonce, timestamp and hash, and PolicyPostRequestService sends the body and deserializes the
 * response into the requested type.
 */
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Raldatro.GpsModel.User4s;
using System.Net.Http;
using Newtonsoft.Json;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 发起投保
    /// </summary>
    public class PolicyPostServer
    {
        private string AppKey = "YOUR_APP_KEY";
        private string AppSecret = "YOUR_APP_SECRET";
        private string ApiId = "YOUR_API_ID";
        private string ProjectId = "YOUR_PROJECT_ID";

        /// <summary>
        /// 组装Post数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public PolicyApiResultDto OrganizeData(VehiclePolicy data)
        {
            // 构造api接口参数
            string nonstr = NextNonce().ToString();
            string timestamp = GetTimeStamp(DateTime.Now);
            // The signed text lists appKey, appSecret, nonStr and timestamp in that order. The
            // head below carries the same nonce and timestamp values, so both must come from these
            // variables.
            string result = $"appKey={AppKey}&appSecret={AppSecret}&nonStr={nonstr}&timestamp={timestamp}";
            string sign = SHA1_Encrypt(result);

            var baseInfo = data.VBasicInfo;
            // 家庭地址信息
            List<address> addressList = new List<address>() { new address { postCode = "518000", addressName = baseInfo.OwnerAddress } };
            // 三者险
            List<ItemKindPlan> kindList = new List<ItemKindPlan>();
            var iext = new itemPlan();
            // Only a PolicyPrice of exactly "3000" or "4000" adds a plan code and fills Iextb1 and
            // Iextb2. Any other value leaves kindList empty and those two fields unset.
            if (data.PolicyPrice == "3000")
            {
                kindList.Add(new ItemKindPlan() { planCode = "JTN4403004" });
                iext.Iextb1 = 3000;
                iext.Iextb2 = 45;
            }
            else if (data.PolicyPrice == "4000")
            {
                kindList.Add(new ItemKindPlan() { planCode = "JTN4403005" });
                iext.Iextb1 = 4000;
                iext.Iextb2 = 60;
            }

            iext.Iexts1 = data.VBasicInfo.Brand;
            iext.Iexts2 = data.VBasicInfo.VINNumber;
            iext.Iexts3 = data.VBasicInfo.BatteryNum;
            iext.Iexts4 = data.VBasicInfo.MotorNum;
            iext.Iexts6 = $"GPS设备号{data.Macid}";
            List<itemPlan> itemList = new List<itemPlan>();
            itemList.Add(iext);
            // 被保险人信息
            List<insuredInfo> insuredinfo = new List<insuredInfo>() { new insuredInfo
            {
                identifyNumber = baseInfo.IDNumber,
                insuredAddress = baseInfo.OwnerAddress,
                insuredName = baseInfo.OwnerName,
                linkerName = baseInfo.OwnerName,
                mobile = baseInfo.OwnerTel,
                identifyType = "身份证"
            }};
            requesthead head = new requesthead
            {
                appKey = AppKey,
                ispOrderNo = Guid.NewGuid().ToString("n"),
                nonStr = nonstr,
                projectId = ProjectId,
                sign = sign,
                timestamp = timestamp,
            };

            List<policyInfo> policyInfoList = new List<policyInfo>();
            policyInfoList.Add(new policyInfo()
            {
                startDate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"), // 起保时间
                operateDate = DateTime.Now.ToString("yyyy-MM-dd"), // 投保时间
                endDate = DateTime.Now.AddYears(1).AddDays(1).ToString("yyyy-MM-dd"), // 止保时间
                insuredInfo = insuredinfo,
                address = addressList,
                ItemKindPlan = kindList,
                itemPlan = itemList
            });

            // 请求参数
            CreateKeyDto entity = new CreateKeyDto();
            entity.requesthead = head;
            entity.policyInfo = policyInfoList;

            string uri = $"http://claim.piccsz.cn/openpicc/api/open?apiId={ApiId}";
            // post话方式发起请求
            return PolicyPostRequestService<PolicyApiResultDto>(uri, entity.ToJson());
        }

        /// <summary>
        /// 生成九位随机数
        /// </summary>
        /// <returns></returns>
        private static int NextNonce()
        {
            using (var rng = new RNGCryptoServiceProvider())
            {
                byte[] bytes = new byte[4];
                rng.GetBytes(bytes);
                // A random 32-bit value is reduced modulo 899999999 and 100000000 is added, giving
                // 100000000 to 999999998 and so always nine digits. For example, a draw of
                // 900000000 yields 100000001.
                return 100000000 + (int)(BitConverter.ToUInt32(bytes, 0) % 899999999u);
            }
        }

        private TEntity PolicyPostRequestService<TEntity>(string url, string content)
        {
            // 接口返回的总数据
            string request = string.Empty;
            using (HttpClient client = new HttpClient())
            {
                // Both the post and the body read block on .Result, and the body text is then
                // deserialized into TEntity with ToObject.
                HttpResponseMessage message = client.PostAsync(url, CreateContent(content)).Result;
                request = message.Content.ReadAsStringAsync().Result;
            }
            return request.ToObject<TEntity>();
        }

        private StringContent CreateContent(string source)
        {
            return new StringContent(source, Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string GetTimeStamp(DateTime time, int length = 13)
        {
            // Keeps the first length digits of the millisecond count. With a 13-digit value,
            // length 10 keeps whole seconds, and a length beyond the digit count makes Substring
            // throw.
            return ConvertDateTimeToInt(time).ToString().Substring(0, length);
        }
        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static long ConvertDateTimeToInt(DateTime time)
        {
            //定义一个1970年01月01日 00时00分00秒的时间点  
            DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            // The epoch is shifted to local time to match a local-time argument. One tick is 100
            // ns, so dividing the tick difference by 10000 gives milliseconds.
            long t = (time.Ticks - dt.Ticks) / 10000;   //除10000调整为13位      
            return t;
        }
        /// <summary>
        /// 字符串SHA1加密
        /// </summary>
        /// <param name="Source_String"></param>
        /// <returns></returns>
        public static string SHA1_Encrypt(string Source_String)
        {
            // Each of the 20 SHA-1 hash bytes is written as two lowercase hex digits, which gives
            // a 40-character string.
            byte[] StrRes = Encoding.Default.GetBytes(Source_String);
            HashAlgorithm iSHA = new SHA1CryptoServiceProvider();
            StrRes = iSHA.ComputeHash(StrRes);
            StringBuilder EnText = new StringBuilder();
            foreach (byte iByte in StrRes)
            {
                EnText.AppendFormat("{0:x2}", iByte);
            }
            return EnText.ToString();
        }
    }
}
