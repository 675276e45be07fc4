/*
 * Returns the home-page carousel picture list produced by GetAppHomeTopPictureListBll. The list is
 * sent as an array on success, and an empty-description failure is sent when the business layer
 * gives null.
 */
using Raldatro.GpsBasicsBll.Banners;
using Raldatro.LocationService.Dtos.BannersDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.Banners
{
    /// <summary>
    /// app主页轮播图个数 广告看板APP使用
    /// </summary>
    [VerifyAuth(false)]
    public class GetAppHomeTopPictureList : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAppHomeTopPictureList; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            GetAppHomeTopPictureListBll bll = new GetAppHomeTopPictureListBll();
            List<GetAppHomeTopPictureListDto> dto = bll.GetAppHomeTopPictureList();
            // Only a null list counts as failure. An empty list is still sent as a success with an
            // empty array.
            if (dto != null)
            {
                return Response.Success("", dto.ToArray());
            }
            return Response.Fail("");
        }
    }
}
