/*
 * Supplies the province and city list used for violation queries, stored in the
 * violationProvinceList and violationCityConfing tables. GetCityInfo downloads the list through
 * GetCity only when the province table is empty. It inserts every province and its cities, commits
 * once, and then answers from the database through SecondGetCityInfo, like every later call.
 * SecondGetCityInfo links cities to provinces by matching a city's keys to the provinceCode.
 * GetCity posts to a configured URL built with the AppKey and returns the entries under "result".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System.Configuration;
using Raldatro.Framework.Infrastructure;
using Newtonsoft.Json.Linq;
using DBAccess.Entity;
using RaldatroKit.HttpUtils;
using System.Net;
using System.IO;
using Newtonsoft.Json;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 获取城市列表
    /// </summary>
    public class GetCityListBll
    {
        public List<object> GetCityInfo()
        {
            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepository<violationProvinceList, int> violationProvinceListRepository = dalFactory.CreateDal<violationProvinceList>();
            IRepository<violationCityConfing, int> violationCityConfingRepository = dalFactory.CreateDal<violationCityConfing>();


            //查看是否已经添加过城市列表了
            if (violationProvinceListRepository.Query().Count() > 0)
            {
               // Any existing province row skips the download, so a table that already has rows is
               // never refreshed or completed here.
               return SecondGetCityInfo();
                
            }

            //获得城市列表
            var results = GetCity();

            //当前时间
            DateTime NowTime = DateTime.UtcNow;

            JToken jToken1 = null;
            for (int i = 0; i < results.Count(); i++)
            {
                violationProvinceList violationProvince = new violationProvinceList();
                // Each entry of "result" is a property whose name is the province code and whose
                // value holds "province" and a "citys" array. An entry of another kind makes this
                // cast throw.
                JProperty jProperty = (JProperty)results[i];
                JToken jToken = jProperty.Value;
                violationProvince.provinceName = (string)jToken["province"];
                violationProvince.provinceCode = jProperty.Name;
                violationProvince.addtime = NowTime;
                jToken1 = jToken["citys"];
                for (int j = 0; j < jToken1.Count(); j++)
                {
                    violationCityConfing data = new violationCityConfing();
                    JObject jobj = (JObject)jToken1[j];
                    data.city_code = (string)jobj["city_code"];
                    data.city_name = (string)jobj["city_name"];
                    // int.Parse throws on a missing or non-numeric field. That exception leaves
                    // the method before the single Commit at the end is reached.
                    data.classa = int.Parse((string)jobj["classa"]);
                    data.classno = int.Parse((string)jobj["classno"]);
                    data.engine = int.Parse((string)jobj["engine"]);
                    data.engineno = int.Parse((string)jobj["engineno"]);
                    data.abbr = (string)jobj["abbr"];
                    // keys stores the province code. SecondGetCityInfo uses it to group the city
                    // under its province.
                    data.keys = violationProvince.provinceCode;
                    data.province = violationProvince.provinceName;
                    data.regist = int.Parse((string)jobj["regist"]);
                    data.registno = int.Parse((string)jobj["registno"]);
                    data.addtime = NowTime;
                    violationCityConfingRepository.Insert(data);
                }
                violationProvinceListRepository.Insert(violationProvince);
            }
            // One commit covers all provinces and cities. Every row shares the same NowTime as
            // addtime.
            dalFactory.GetUnitOfWork().Commit();

            return SecondGetCityInfo();
        }

        public List<object> SecondGetCityInfo()
        {

            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepository<violationProvinceList, int> violationProvinceListRepository = dalFactory.CreateDal<violationProvinceList>();
            IRepository<violationCityConfing, int> violationCityConfingRepository = dalFactory.CreateDal<violationCityConfing>();


            // Provinces come back sorted by provinceCode. Cities keep the order of their own
            // query, and the whole city table is loaded once.
            List<violationProvinceList> provinceList = (violationProvinceListRepository.Query().OrderBy(row => row.provinceCode).ToList());
            List<violationCityConfing> cityList = (violationCityConfingRepository.Query().ToList());
            List<object> list = new List<object>();
            foreach (violationProvinceList row in provinceList)
            {
                // Filtering happens in memory for each province. A city whose keys matches no
                // province is left out of the result.
                List<violationCityConfing> tempCity = cityList.Where(o => o.keys == row.provinceCode).ToList();
                List<GetCityListDto> temp = new List<GetCityListDto>();
                foreach (violationCityConfing a in tempCity)
                {
                    // Null numeric columns are returned as 0.
                    temp.Add(new GetCityListDto() { 
                    city_code=a.city_code,
                    city_name=a.city_name,
                    classa = a.classa??0, 
                    classno = a.classno??0, 
                    engine=a.engine??0, abbr=a.abbr,
                    engineno=a.engineno??0, 
                    regist=a.regist??0, 
                    registno=a.registno??0, 
                    province=a.province});
                }
                // Each entry is an anonymous object with provinceCode, provinceName and a citylist
                // array.
                list.Add(new { provinceCode = row.provinceCode, provinceName = row.provinceName, citylist = temp.ToArray() });
            }

            return list;
        }

        public JToken[] GetCity()
        {
            //AppKey
            string AppKey = ConfigurationManager.AppSettings["violation_AppKey"];
            //违章城市列表url
            string CityListUrl = ConfigurationManager.AppSettings["CityList_Url"];
            // CityList_Url is a format string whose {0} is replaced by the AppKey.
            string url = string.Format(CityListUrl, AppKey);
            string result = "";
            // The POST is sent with a one-byte body.
            byte[] requestBytes = new byte[1];
            using (System.Net.HttpWebResponse response = HttpWebResponseUtility.CreatePostHttpResponse(url, requestBytes, 5000))
            {
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                result = sr.ReadToEnd();
                response.Close();
                stream.Close();
                sr.Close();
            }
            JObject jObject = (JObject)JsonConvert.DeserializeObject(result);
            string resultcode = (string)jObject["resultcode"];
            DateTime NowTime = DateTime.UtcNow;
            // ToArray on the "result" object yields its properties, which is why GetCityInfo casts
            // each entry to JProperty.
            return jObject["result"].ToArray();

        }
    }
}
