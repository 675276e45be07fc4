/*
 * Turns sim_ids into a map that pairs the first and second comma field of each semicolon-separated
 * entry. It reads school_id and cust_id as Guids. It then passes cust_id, the map's keys and the
 * map itself to AddExperienceDeviceBll.AddExperienceDevice and returns the resulting
 * ImportIMEIInfoDto as a success.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 添加体验设备
    /// </summary>
    [VerifyAuthAttribute(true)]
    public class AddExperienceDevice : ResponseOutput
    {
        /// <summary>
        /// 枚举
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.AddExperienceDevice; }
        }
        /// <summary>
        /// 方法
        /// </summary>
        protected override object HandleRequest()
        {
            //sim_ids:sim_idsss,macid;1112,1110
            var sim_ids_Str = GetParameters("sim_ids").Split(';');
            // Only the first occurrence of a key is kept; for example, "a,1;a,2;b,3" yields a→1
            // and b→3.
            Dictionary<string, string> macSimDictionary = new Dictionary<string, string>();
            foreach (var temp in sim_ids_Str)
            {
                // An entry without a comma leaves Temp with a single element, so reading Temp[1]
                // throws.
                var Temp = temp.Split(',');
                if (!macSimDictionary.ContainsKey(Temp[0]))
                {
                    macSimDictionary.Add(Temp[0], Temp[1]);
                }
            }
            Guid school_id = new Guid(GetParameters("school_id"));
            Guid cust_id = new Guid(GetParameters("cust_id"));
            ImportIMEIInfoDto ErrCount = new Raldatro.GpsBasicsBll.UserInfo.AddExperienceDeviceBll().AddExperienceDevice(cust_id, macSimDictionary.Keys.ToArray(), macSimDictionary);


            return Response.Success(ErrCount);


        }
    }
}
