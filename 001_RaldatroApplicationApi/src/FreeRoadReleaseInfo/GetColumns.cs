/*
 * Returns the member names of ColumnEnum as a list of strings, so a client can read the available
 * column names without a data call.
 */
using Raldatro.GpsBasicsBll.BrandModel;
using Raldatro.LocationService.Dtos.BrandModelsDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using System.Collections.Generic;
using Raldatro.GpsModel.Informations;

namespace Raldatro.Application.Api.FreeRoadReleaseInfo
{
    /// <summary>
    /// 查询列名信息
    /// </summary>
    [VerifyAuth(true)]
    public class GetColumns : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetColumns; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var ss = new List<string>();
            // Enum.GetNames orders names by their underlying values, so the output follows
            // ColumnEnum's values rather than its declaration order when the two differ.
            foreach (var name in Enum.GetNames(typeof(ColumnEnum)))
            {
                ss.Add(name.ToString());
            }
            return Response.Success("", ss);
        }
    }
}
