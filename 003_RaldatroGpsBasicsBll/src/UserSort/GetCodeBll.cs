/*
 * Returns descriptions of the fault codes currently stored for a device. GetCodeInfo reads the
 * device's hardware state and passes its current code text and code time to getCodeDescribe. That
 * method parses the comma-separated code list into integer ids and fetches the matching
 * ObdFaultCode rows. It pairs each code string with its description in the requested language,
 * under a key made from the code time.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetCodeBll
    {
        public Dictionary<string, List<string[]>> GetCodeInfo(Guid user_id, string macid, string language, string type)
        {
            CarHardWareStateBll chwsbll = new CarHardWareStateBll();
            var codeinfo = chwsbll.LoadOrDefault(macid);

            // The stored CurCode and CurCodeTime are passed through unchanged.
            return getCodeDescribe(codeinfo.CurCode, language, codeinfo.CurCodeTime);
        }
        /// <summary>
        /// 获取故障代码描述
        /// </summary>
        /// <param name="Code">故障代码</param>
        /// <param name="language">公司语言</param>
        /// <returns></returns>
        public Dictionary<string, List<string[]>> getCodeDescribe(string Code, string language, DateTime CodeTime)
        {
            // Null or empty code text returns an empty dictionary, which has no time key at all.
            if (string.IsNullOrEmpty(Code))
            {
                return new Dictionary<string, List<string[]>>();
            }

            string[] codeAry = Code.Split(',');

            List<int> codeIntAry = new List<int>();
            foreach (string item in codeAry)
            {
                int intitem = 0;
                // An entry that fails to parse leaves 0 and is skipped just like a literal 0, so
                // "12,x,0,7" yields ids 12 and 7.
                int.TryParse(item, out intitem);
                if (intitem == 0)
                {
                    continue;
                }
                codeIntAry.Add(intitem);
            }
            IRepositoryFactory RepostiryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var obdFaultRepository = RepostiryFactory.CreateObdFaultCode();
            // Each matching row appears once, however often its id is repeated in the code text,
            // and the rows come back in the order the query returns.
            List<ObdFaultCode> item_list = obdFaultRepository.Query().Where(row => codeIntAry.Contains(row.Id)).ToList();
            List<string[]> retList = new List<string[]>();
            foreach (var item in item_list)
            {
                retList.Add(new string[] { item.ObdCodeStr, item.GetDescr(language) });
            }
            Dictionary<string, List<string[]>> retDic = new Dictionary<string, List<string[]>>();
            string codeTimeLocal = "";
            // DateTime.MinValue marks a missing time and produces the empty-string key. Otherwise
            // the key is the GetTime number as text. Past the empty-code check, the dictionary
            // holds exactly one entry.
            if (CodeTime==DateTime.MinValue)
            {
                codeTimeLocal = "";
            }
            else
            {
                codeTimeLocal = CodeTime.GetTime().ToString();
            }
            retDic[codeTimeLocal] = retList;
            return retDic;
        }

    }
}
