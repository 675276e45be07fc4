/*
 * Returns a fixed list of three home-page banner entries whose image links are built from the
 * configured site address, without reading any stored banner data.
 */
using Raldatro.GpsModel.Advertisings;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using System.Collections.Generic;

namespace Raldatro.Application.Api.Banners
{
    /// <summary>
    /// app主页轮播图个数
    /// </summary>
    [VerifyAuth(true)]
    public class GetAppHomeTopElectricList : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAppHomeTopElectricList; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            List<object> OutData = new List<object>(); //输出数据
            // The LOGIN_SITE configuration value is the prefix of every image link below and is
            // joined exactly as stored.
            var CTWeb = XMLAPI.confings("LOGIN_SITE");

            // The loop runs for i = 1, 2, 3. For example, i = 2 gives Banner_Value "2.JPG" and
            // Banner_Remark CTWeb + "/Banner/banner2.png". Every entry carries the same fixed
            // AddTime.
            for (var i = 1; i < 4; i++)
            {
                OutData.Add(new
                    {
                        Banner_Value = i.ToString() + ".JPG",
                        AddTime = DateTime.Parse("2015-07-16").GetTime(),
                        Banner_Remark = CTWeb + "/Banner/banner" + i.ToString() + ".png"
                    });
            }
            return Response.Success("", OutData);
        }
    }
}
