/*
 * Fetches one OBD code dictionary entry by id and returns it as a GetObdCodeDto, with the
 * description chosen by language. When no entry matches, the method returns a DTO left at its
 * default field values rather than null.
 */
using System;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Repositories;
using DBAccess.Context;
using DBAccess.Entity;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class GetObdCodeBll
    {
        /// <summary>
        /// 查询设备用户对应的OBD子类型
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="language">语言</param>
        /// <returns>Dto</returns>
        public GetObdCodeDto GetObdCode(int id, string language)
        {
            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepository<obdCodeDict, int> obdCode = dalFactory.CreateDal<obdCodeDict>();
            var selObdCode = obdCode.Query().Where(o => o.id == id);
            GetObdCodeDto getObdCode = new GetObdCodeDto();
            // Count runs as its own query before Single runs another one. Single still throws if
            // more than one entry shares the id.
            if (selObdCode.Count() > 0)
            {
                var selResult = selObdCode.Single();
                getObdCode.custid = selResult.id;
                getObdCode.obdcode = selResult.obdcode;
                // Only the exact string "cn" selects obddescription. Any other value, including
                // null or "CN", gets obddescription_en.
                getObdCode.obddescription = language == "cn" ? selResult.obddescription : selResult.obddescription_en;
                getObdCode.obdcodestr = selResult.obdcodestr;
            }
            return getObdCode;
        }
    }
}
