/*
 * Looks up OBD fault code numbers one at a time and builds a DTO for each. Each DTO holds the
 * number, its code string and a description in the requested language, with empty strings where no
 * record exists.
 */
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.CarHardWare
{
    public class GetObdFalueCodeListBll
    {
        public List<GetObdFalueCodeListDto> GetObdFalueCodeList(List<Int32> obdcodeList,string language)
        {
            try
            {
                var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var rep =repFactory.CreateObdFaultCode();
                var datalist = new List<GetObdFalueCodeListDto>();
                foreach (int obdcode in obdcodeList)
                {
                    var obddes = rep.Load(obdcode);
                    var getObdFalueCodeListDto = new GetObdFalueCodeListDto();
                    getObdFalueCodeListDto.obdcode = obdcode;
                    // Both text fields start empty, so a code with no stored record still appears
                    // in the output with its number.
                    getObdFalueCodeListDto.obdcodestr = "";
                    getObdFalueCodeListDto.obddescription = "";
                    if (obddes != null)
                    {
                        getObdFalueCodeListDto.obdcodestr = String.IsNullOrEmpty(obddes.ObdCodeStr) ? "":obddes.ObdCodeStr;
                        getObdFalueCodeListDto.obddescription = obddes.GetDescr(language);
                    }
                    datalist.Add(getObdFalueCodeListDto);
                }
                Framework.Log.Logger.DebugFormat("此次取得obd故障码条数[{0}]",datalist.Count);
                return datalist;
            }
            catch (Exception ex)
            {
                Framework.Log.Logger.Error(ex.Message, ex);
                return null;
            }
        }
    }
}
