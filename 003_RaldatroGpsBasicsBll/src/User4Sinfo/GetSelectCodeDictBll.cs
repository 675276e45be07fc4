/*
 * Loads every OBD code dictionary entry for a dropdown. Each entry becomes an array of id text,
 * obdcodestr, and a description picked by language. It reads the same obdCodeDict table as
 * GetObdCodeBll, which returns a single entry by id instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Repositories;
using DBAccess.Entity;
using DBAccess.Context;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class GetSelectCodeDictBll
    {
        /// <summary>
        /// 查询下拉框
        /// </summary>
        /// <param name="language">语言</param>
        /// <returns>Dto</returns>
        public List<string[]> GetSelectCodeInfo(string language)
        {
            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepository<obdCodeDict, int> selectObdCode = dalFactory.CreateDal<obdCodeDict>();
            List<obdCodeDict> selcDate = selectObdCode.Query().ToList();
                List<string[]> Code = new List<string[]>();
                foreach (var data in selcDate)
                {
                    // As in GetObdCode, only "cn" picks obddescription; every other language
                    // value, null included, picks obddescription_en.
                    Code.Add(new string[] { data.id.ToString(), data.obdcodestr, language == "cn" ? data.obddescription : data.obddescription_en });
                }
                return Code;
            
        }
    }
}
