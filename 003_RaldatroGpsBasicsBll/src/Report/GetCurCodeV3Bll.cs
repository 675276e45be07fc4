/*
 * Returns the time of a device's current fault codes together with the matching fault-code
 * records. The hardware state is loaded by macid, its comma-separated CurCode is parsed into
 * positive ids, and those ids are looked up through the fault-code BLL, in chunks when there are
 * very many.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.report;



namespace Raldatro.GpsBasicsBll.Report
{
    public class GetCurCodeV3Bll
    {
        /// <summary>
        /// 取当前故障码
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public GetCurCodeV3MaxDto GetobdDatas(string macid)
        {
            GetCurCodeV3MaxDto entity = new GetCurCodeV3MaxDto();
            List<GetCurCodeV3_SysCurDecDto> lstIds = new List<GetCurCodeV3_SysCurDecDto>();
            GetObdFaultCodeBll getObdFaultCodeBll = new GetObdFaultCodeBll();
            CarHardWareStateBll carHardWareStateBll = new CarHardWareStateBll();
            List<int> lstCurids = new List<int>();
            CarHardWareState carHardWareState = carHardWareStateBll.LoadOrDefault(macid);
            // A null state returns the empty DTO, with neither time nor rows set.
            if (null == carHardWareState)
                return entity;

            // Parsed as in GetCurCodeBll.GetobdData: the "0," prefix guards a null CurCode, and
            // non-numeric or non-positive parts are dropped.
            string[] nids = ("0," + carHardWareState.CurCode).Split(',');

            foreach (string id in nids)
            {
                int curid = 0;
                int.TryParse(id, out curid);
                if (curid > 0)
                    lstCurids.Add(curid);
            }

            // time is set before the empty check, so a device with no current codes still reports
            // when its codes were last recorded.
            entity.time = carHardWareState.CurCodeTime.GetTime();

            if (lstCurids.Count < 1)
                return entity;

            string str = string.Join(",", lstCurids);
            var lstObdFaultCode = new List<ObdFaultCode>();
            // At 21000 ids or more the lookup runs per list that ArraySub returns for size 2000;
            // otherwise one call is made, and a lookup that finds nothing leaves rows as a new
            // empty list.
            if (lstCurids.Count() >= 21000)
            {
                List<List<int>> lstKeys = new Subsection().ArraySub(lstCurids, 2000);
                foreach (List<int> keys in lstKeys)
                {
                    var lstobd = getObdFaultCodeBll.LoadOrDefault(keys.ToArray());
                    if (lstobd.Count > 0)
                    {
                        lstObdFaultCode.AddRange(lstobd.ToList());
                    }
                }
            }
            else
            {
                var lstobd = getObdFaultCodeBll.LoadOrDefault(lstCurids.ToArray());
                if (lstobd.Count > 0)
                {
                    lstObdFaultCode = lstobd.ToList();
                }
            }
            entity.rows = lstObdFaultCode;
            return entity;


        }

    }





}
