/*
 * Base class for the API endpoints, driven in a fixed order. A caller adds request parameters and
 * files (AddParameter, AddParamFileData) and sets the response factory (SetResponse), then calls
 * Output. Output runs the class's custom attributes as checks: the mds token (which fills
 * LogingSession), the experience-account check and the permission check; the first failure JSON
 * ends the request. Otherwise it calls the subclass's HandleRequest and serializes the result
 * unless it is already a string, file or StringBuilder. Exceptions become failure JSON, slow or
 * failing calls are logged with masked parameters, and parameters and files are cleared at the end
 * of every call.
 */
using Raldatro.Application.Api.FormatOutput;
using Raldatro.Authe;
using Raldatro.Framework.Data;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsBasicsBll.Authe;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.DsnException;
using RaldatroKit.Lib.Json;
using Gs.Top.FirstRoom.Tool.Gs;
using Raldatro.XMLSystem;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Raldatro.GpsModel;
using Raldatro.Application.Api.VerifyAttribute;
using System.Net;
using System.Reflection;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// Each instance holds per-request state (parameters, files and session), so one instance must
    /// not process two requests at the same time.
    /// </summary>
    public abstract class ResponseOutput : IHandleResponse
    {
        private static long Id = 0;
        /// <summary>
        /// Caches each endpoint's custom attributes, keyed by its Method value, so reflection runs
        /// once per MethodEnum. Two classes returning the same Method would share whichever
        /// attributes were cached first.
        /// </summary>
        static ConcurrentDictionary<MethodEnum, Object[]> AttributeDict = new ConcurrentDictionary<MethodEnum, object[]>();
        public abstract MethodEnum Method { get; }

        #region 请求处理

        /// <summary>
        /// 操作处理
        /// </summary>
        /// <returns></returns>
        protected abstract object HandleRequest();
        #endregion

        #region 自定义属性
        public static string[] SensitiveWords { get; set; }
        public static string IpStr { get; private set; }
        /// <summary>
        /// Runs once per process. It picks the host address sent in the Server_Ip header and loads
        /// the sensitive-word list. Any failure leaves IpStr empty and may leave SensitiveWords
        /// null, which IsSensitiveWords treats as an empty list.
        /// </summary>
        static ResponseOutput()
        {
            try
            {
                IpStr = string.Empty;
                var IpEntry = Dns.GetHostEntry(Dns.GetHostName());//多网卡服务器，service绑定的ip地址
                foreach (var ip in IpEntry.AddressList)
                {
                    // Each address overwrites IpStr, so the loop stops on the first address
                    // containing "192.168". With no such address, the last address in the list is
                    // kept.
                    IpStr = ip.ToString();
                    if (IpStr.IndexOf("192.168") > -1)//在多网卡服务上面优先取内网地址
                    {
                        break;
                    }
                }
                string filepath = System.AppDomain.CurrentDomain.BaseDirectory + "\\XMLcfg\\001.txt";
                // The words are read from XMLcfg\001.txt under the application base directory. If
                // this throws, the catch resets IpStr even though an address was already found.
                SensitiveWords = GsTool.GText.ReadArray("", filepath);
            }
            catch
            {
                IpStr = "";
            }
        }
        /// <summary>
        /// 检测是否敏感词汇
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected bool IsSensitiveWords(string value)
        {
            if (SensitiveWords == null)
            {
                return false;
            }
            foreach (var item in SensitiveWords)
            {
                // Plain substring test: a word "ab" matches the value "xaby". An empty entry in
                // the list would match every value, since IndexOf of an empty string returns 0.
                if (value.IndexOf(item) > -1)
                {
                    return true;
                }
            }
            return false;
        }
        private Dictionary<string, string> Parameters { get; set; }
        private Dictionary<string, ParametFileData> Files { get; set; }
        public ResponseOutput()
        {
            Parameters = new Dictionary<string, string>();
            Files = new Dictionary<string, ParametFileData>();
        }
         /// <summary>
        /// 获取业务请求参数
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetParameters(string name)
        {
            // A missing key and an empty value both return "", never null. A non-empty value
            // containing a sensitive word throws, and Output answers that with a 500 failure.
            if (name == null) throw new ArgumentNullException("name 不能为空 ！");
            string value = "";
            if (Parameters.ContainsKey(name))
            {
                value = Parameters[name];
            }
            if (!string.IsNullOrEmpty(value) && IsSensitiveWords(value))
            {
                throw new ArgumentNullException("name 不能包含敏感词汇 ！");
            }
            return value;
        }
        protected string ClientIp
        {
            get
            {
                try
                {
                    return HttpContext.Current.Request.ServerVariables.Get("Remote_Addr").ToString();
                }
                catch
                {
                    return "0.0.0.0";
                }
            }
        }
        /// <summary>
        /// 输出参数
        /// </summary>
        /// <returns></returns>
        public string OutputParam()
        {
            // Serializes the raw parameters, including tokens and passwords. LogParams is the
            // masked variant used for logging.
            return Parameters.ToJson();
        }
        /// <summary>
        /// 日志用参数（隐藏令牌与密码）
        /// </summary>
        /// <returns></returns>
        private string LogParams()
        {
            var safe = new Dictionary<string, string>();
            foreach (var pair in Parameters)
            {
                string key = pair.Key == null ? "" : pair.Key.ToLowerInvariant();
                // Keys are compared in lower case. The key "mds" exactly, or any key containing
                // "pass" or "pwd" (for example "UserPassword" or "newPwd"), gets "***". All other
                // values are copied unchanged.
                safe[pair.Key] = (key == "mds" || key.Contains("pass") || key.Contains("pwd")) ? "***" : pair.Value;
            }
            return safe.ToJson();
        }
        public void AddParamFileData(string name, ParametFileData fileData)
        {
            // A later file with the same name replaces the earlier one, unlike AddParameter, which
            // keeps the first value.
            Files[name] = fileData;
        }
        /// <summary>
        /// Builds an entity by matching its public property names to parameter names. Absent or
        /// empty parameters leave the property at its default. Each present value is converted to
        /// the property's type with Extend.FromString, and a sensitive-word match throws out of
        /// this method.
        /// </summary>
        protected TEntity GetParameters<TEntity>() where TEntity : new()
        {
            TEntity entity = new TEntity();
            foreach (var item in TypePublicInstanceStore.GetPropertys(entity.GetType()))
            {
                try
                {
                    string value = GetParameters(item.Name);
                    if (value == "")
                    {
                        continue;
                    }
                    item.SetValue(entity, Raldatro.LocationService.Infrastructure.Extend.FromString(item.PropertyType, value), null);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return entity;
        }
        protected ParametFileData GetFile(string name)
        {
            // Returns null for any name not added through AddParamFileData, so callers must check
            // the result before using it.
            if (Files.ContainsKey(name))
            {
                return Files[name];
            }
            else return null;
        }

        /// <summary>
        /// 获取枚举值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        protected T GetEnumValue<T>(string key)
        {
            // Enum.Parse is case-sensitive and throws for an unknown name or a null key.
            return (T)System.Enum.Parse(typeof(T), key);
        }


        /// <summary>
        /// Stays null until ValidationMds resolves the mds token. Endpoints whose attributes never
        /// run that check see null here.
        /// </summary>
        protected LogingSession LogingSession { get; private set; }
        private void SetSession(LogingSession session)
        {
            LogingSession = session;
        }
        protected string lang(string key)
        {
            try
            {
                // Looks the key up in the table for the session's language. Any exception,
                // including one caused by a null session, is logged and yields an empty string.
                return XMLAPI.Lang.getHashByKey(LogingSession.language, key, false);//获取语言文件转换方法
            }
            catch (Exception e_)
            {
                Logger.Error(e_.Message, e_);
                return "";
            }
        }
        /// <summary>
        /// 保存请求参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void AddParameter(string name, string value)
        {
            // The first value for a name wins, and later duplicates are ignored.
            if (Parameters.ContainsKey(name)) return;
            Parameters.Add(name, value);
        }
        /// <summary>
        /// 统一数据输出格式对象
        /// </summary>
        protected DataSimpleFactory Response { get; private set; }
        /// <summary>
        /// Must be called before Output, because both the failure paths and the handlers build
        /// their replies through Response.
        /// </summary>
        public void SetResponse(DataSimpleFactory Response)
        {
            this.Response = Response;
        }
        /// <summary>
        /// 输出接口
        /// </summary>
        /// <returns></returns>
        public object Output()
        {
            // Steps run in this order: count the call, add the Server_Ip header, run the attribute
            // checks, then call HandleRequest. A DsnException keeps its own error code, while any
            // other exception is logged and answered with code 500. The finally block always logs
            // calls longer than 3000 ms and then clears the request data.
            var method = Method.ToString();
            RaldatroSystemLog.Instance.Increment(method);
            DateTime start = DateTime.Now;
            try
            {
                // Any failure to add the header, such as having no current HttpContext, is ignored
                // so the request still proceeds.
                HttpContext.Current.Response.Headers.Add("Server_Ip", IpStr);
            }
            catch
            {
            }
            try
            {
                var s_json = Attributes();//触发属性过滤
                if (!string.IsNullOrEmpty(s_json))//混粉属性过滤
                    return s_json;
                object returnValue = HandleRequest();
                // A null result is returned as null instead of being serialized.
                if (returnValue == null) return null;
                // Strings, file outputs and StringBuilders are returned unchanged, so handlers can
                // return preformatted output. Everything else goes through ToJson.
                if (returnValue is string || returnValue is FormatOutput.Data.OutpuFile || returnValue is StringBuilder)
                {
                    return returnValue;
                }
                s_json = returnValue.ToJson();
                return s_json;
            }
            catch (DsnException ex)
            {
                return JsonHelper.simpleJsonOut(false, ex.Message, ex.errCode, "\"\"");
            }
            catch (Exception ex)
            {
                double haoshi = DateTime.Now.Subtract(start).TotalMilliseconds;
                //记录数据库日志
                RaldatroSystemLog.Instance.Enqueue("接口调用异常", string.Format("Ip[{0}]时间[{1}]接口参数[{2}],错误[{3}]", ClientIp, haoshi, LogParams(), ex));
                return Response.Fail(ex.Message, 500).ToJson();
            }
            finally
            {
                double s = DateTime.Now.Subtract(start).TotalMilliseconds;
                // The timer starts before the header step, so time spent in the attribute checks
                // also counts toward the 3000 ms threshold.
                if (s > 3000)
                {
                    RaldatroSystemLog.Instance.Enqueue("接口调用时间超时", string.Format("接口[{0}]时间[{1}毫秒]Ip[{2}]接口参数[{3}]", method, s, ClientIp, LogParams()));
                }
                // Clearing happens after the logging above, so LogParams can still see the request
                // parameters.
                Clear();
            }
        }
        private string Attributes()
        {
            object[] attribute;
            if (!AttributeDict.TryGetValue(Method, out attribute))
            {
                attribute = this.GetType().GetCustomAttributes(false);
                AttributeDict[Method] = attribute;
            }
            // A class with no custom attributes at all is refused with a 500 failure and a fatal
            // log entry.
            if (attribute.Length == 0)
            {
                string msg = string.Format("{0},未添加 AuthAttribute  Attribute!", this.GetType().FullName);
                Logger.Fatal(msg);
                string method = GetParameters("method");
                return Response.Fail(msg, 500).ToJson();
            }
            string json = string.Empty;
            // For each attribute, three checks run in order: token, experience account,
            // permission. The first non-empty failure JSON stops the loop and is returned; an
            // empty string means the request passed. Attribute order comes from
            // GetCustomAttributes.
            foreach (var item in attribute)
            {
                json = ValidationMds(item);
                if (!string.IsNullOrEmpty(json))
                {
                    break;
                }
                json = ValidationExperienceAccount(item);
                if (!string.IsNullOrEmpty(json))
                {
                    break;
                }
                json = ValidationPower(item);
                if (!string.IsNullOrEmpty(json))
                {
                    break;
                }
            }
            return json;
        }
        private string ValidationPower(object item)
        {
            string json = string.Empty;
            if (!(item is IVerifyAttribute)) return json;
            // Only a NoPower result fails. The reply text is looked up in the language table for
            // the session's language.
            if ((item as IVerifyAttribute).IsUse(LogingSession, this) == VerificationEnum.NoPower)
            {
                return Response.Fail(lang("loginCk"), 50019).ToJson();
            }
            return json;
        }
        private string ValidationExperienceAccount(object item)
        {
            string json = string.Empty;
            if (!(item is VerifyExperienceAttribute)) return json;
            // Only an ExperienceAccount result fails, and it does so with code 401.
            if ((item as VerifyExperienceAttribute).IsExperience(LogingSession) == VerificationEnum.ExperienceAccount)
            {
                return Response.Fail(lang("ExperienceAccountWarn"), 401).ToJson();
            }
            return json;
        }
        private string ValidationMds(object item)
        {
            string json = string.Empty;
            if(!(item is VerifyAuthAttribute))return json;
            // Runs only for a VerifyAuthAttribute with IsAuth set. The mds parameter is exchanged
            // for a session through TokenManags, and no session gives an empty 403 failure. Later
            // checks see a session only if this attribute was processed earlier in the loop.
            if (!(item as VerifyAuthAttribute).IsAuth) return json;
            var mds = GetParameters("mds");
            SetSession(TokenManags.Get(mds));
            if (LogingSession == null)
            {
                return Response.Fail("", 403).ToJson();
            }
            return json;
        }
        private void Clear()
        {
            // Both collections are emptied, so the next Output call on this instance starts with
            // no parameters or files.
            Parameters.Clear();
            Files.Clear();
        }
        protected string RequestUrl
        {
            get
            {
                try
                {
                    return string.Format("{0}:{1}", HttpContext.Current.Request.Url.Host, HttpContext.Current.Request.Url.Port);
                }
                catch
                {
                    return "0.0.0.0";
                }
            }
        }
        #endregion

    }
}
