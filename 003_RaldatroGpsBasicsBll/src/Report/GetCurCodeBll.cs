/*
 * Lists fault codes for one device, or a sample of codes when no device is given, as DTOs with
 * descriptions in the requested language. GetCurCode picks the path; GetobdData parses the
 * device's comma-separated current fault ids from its hardware state and loads the matching
 * fault-code records, in chunks when the list is very large; GetCode takes the first 50 records
 * the repository query yields.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.LocationService.Infrastructure.Data;

namespace Raldatro.GpsBasicsBll.Report
{
    public class GetCurCodeBll
    {
        public List<GetCurCodeDto> GetCurCode(string macid, string language)
        {
            List<GetCurCodeDto> lstIds = new List<GetCurCodeDto>();
            // An empty or null macid returns the 50-code sample, not an empty list.
            if (string.IsNullOrEmpty(macid))
            {
                return GetCode(language);
            }

            List<ObdFaultCode> lstObdData = GetobdData(macid);
            foreach (var item in lstObdData)
            {
                GetCurCodeDto obd = new GetCurCodeDto();
                // Both obdcode and obdcodestr get the code text, with null turned into "", and the
                // English description is left empty.
                obd.obdcode = string.IsNullOrEmpty(item.ObdCodeStr) ? "" : item.ObdCodeStr; ;
                obd.obdcodestr = string.IsNullOrEmpty(item.ObdCodeStr) ? "" : item.ObdCodeStr; ;
                obd.obddescription = item.GetDescr(language);
                obd.obddescription_en = "";
                lstIds.Add(obd);
            }

            return lstIds;
        }

        public List<ObdFaultCode> GetobdData(string macid)
        {
            GetObdFaultCodeBll getObdFaultCodeBll = new GetObdFaultCodeBll();
            CarHardWareStateBll carHardWareStateBll = new CarHardWareStateBll();
            List<int> lstCurids = new List<int>();
            List<GetCurCodeDto> lstIds = new List<GetCurCodeDto>();
            CarHardWareState carHardWareState = carHardWareStateBll.LoadOrDefault(macid);
            // The "0," prefix keeps the split working when CurCode is null, since concatenation
            // then gives "0,"; TryParse leaves 0 for non-numbers and only positive ids are kept,
            // so "12,abc,-3,7" yields 12 and 7, and duplicates stay.
            string[] nids = ("0," + carHardWareState.CurCode).Split(',');
            foreach (string id in nids)
            {
                int curid = 0;
                int.TryParse(id, out curid);
                if (curid > 0)
                    lstCurids.Add(curid);
            }

            var lstObdFaultCode = new List<ObdFaultCode>();
            // At 21000 ids or more, one lookup runs per list that ArraySub returns for size 2000
            // and the results are concatenated; smaller lists, even empty ones, go in a single
            // call.
            if (lstCurids.Count >= 21000)
            {
                List<List<int>> lstKeys = new Subsection().ArraySub(lstCurids, 2000);
                foreach (List<int> keys in lstKeys)
                {
                    var lstobd = getObdFaultCodeBll.LoadOrDefault(keys.ToArray()).ToList();
                    if (lstobd.Count > 0)
                    {
                        lstObdFaultCode.AddRange(lstobd);
                    }
                }
            }
            else
            {
                var lstobd = getObdFaultCodeBll.LoadOrDefault(lstCurids.ToArray()).ToList();
                if (lstobd.Count > 0)
                {
                    lstObdFaultCode.AddRange(lstobd);
                }
            }
            return lstObdFaultCode;
        }


        public List<GetCurCodeDto> GetCode(string language)
        {
            var repository = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateObdFaultCode();
            List<GetCurCodeDto> lstIds = new List<GetCurCodeDto>();
            // Take(50) has no ordering, so which codes appear depends on the repository's query
            // order.
            var allObdFaultCode = repository.Query().Take(50);
            foreach (var item in allObdFaultCode)
            {
                GetCurCodeDto obd = new GetCurCodeDto();
                obd.obdcode = string.IsNullOrEmpty(item.ObdCodeStr) ? "" : item.ObdCodeStr; ;
                obd.obdcodestr = string.IsNullOrEmpty(item.ObdCodeStr) ? "" : item.ObdCodeStr; ;
                obd.obddescription = item.GetDescr(language);
                obd.obddescription_en = "";
                lstIds.Add(obd);
            }
            return lstIds;
        }
    }
}
