/*
 * Updates or deletes an OBD code dictionary entry looked up by dto.custid. When obdType is "0", it
 * writes the code, the code string and the description. The description goes into obddescription
 * for language "cn" and into obddescription_en for any other language. Any other obdType deletes
 * the entry.
 */
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 设置Obd操作
    /// </summary>
    [Obsolete("使用SQL")]
    public class SetObdCodeBll
    {
        public bool SetObdCode(SetObdCodeDto dto, string language)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<obdCodeDict>();
            // The lookup comes first, so both update and delete throw from Single when no row or
            // several rows have this id.
            var sd = repository.Query().Where(o => o.id == dto.custid).Single();
            if (dto.obdType == "0")
            {
                if (language == "cn")
                {
                    sd.obdcode = dto.obdcode;
                    sd.obddescription = dto.obddescription;
                    sd.obdcodestr = dto.obdcodestr;
                    repository.Update(sd);
                }
                else
                {
                    sd.obdcode = dto.obdcode;
                    sd.obddescription_en = dto.obddescription;
                    sd.obdcodestr = dto.obdcodestr;
                    repository.Update(sd);
                }
            }
            else
            {
                repository.Delete(sd);
            }
            // Returns true only when Commit reports changed rows.
            if (dalfactory.GetUnitOfWork().Commit() > 0)
                return true;
            else
                return false;
        }
    }
}
