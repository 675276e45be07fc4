using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 获取关于我们信息
    /// </summary>
    public class GetAboutUsInfoBll
    {
        /// <summary>
        /// 客服电话取自当前用户的上级（服务商）账户；用户不存在时为null。账户里没有QQ，serviceQQ为空
        /// </summary>
        public GetAboutUsInfoDto GetAboutUsInfo(Guid userId)
        {
            var bll = new GpsUserSortBll();
            var sort = bll.Load(userId);
            if (sort == null)
                return null;
            var parent = sort.ParentID == Guid.Empty ? null : bll.Load(sort.ParentID);
            if (parent == null)
                parent = sort;
            return new GetAboutUsInfoDto
            {
                servicePhone = parent.tel ?? "",
                serviceQQ = ""
            };
        }
    }
}
