/*
 * Looks up one WeiXin token record by appId and maps it to a WeiXinTokenInfoDto, filling UserId
 * and UserName from the linked user when one is set, and returns null when no record exists.
 */
using Raldatro.Framework.Data;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    /// <summary>
    /// 获取微信token信息
    /// </summary> 
    public class GetWeiXinTokenInfoBll
    {
        public object GetWeiXinTokenInfo(String appId)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateWeiXinTokenInfo();
            var repositoryGpsUserSort = repositoryFactory.CreateGpsUserSort(); ;
            var data = repository.Load(appId);
            if (data != null)
            {
                var dataMapper = new DataMapper(false);
                var dto = new WeiXinTokenInfoDto();
                dataMapper.Copy(data,dto);
                if (data.UserId.HasValue)
                {
                    // An empty format string gives the Guid's default hyphenated form, unlike the
                    // "n" form used by TokenAppSecretStore; UserName is the deptname of the
                    // GpsUserSort row with that id.
                    dto.UserId = data.UserId.Value.ToString("");
                    dto.UserName = repositoryGpsUserSort.Load(data.UserId.Value).deptname;
                }
                else
                {
                    // With no linked user, both fields become empty strings rather than null.
                    dto.UserId = "";
                    dto.UserName = "";
                }
                
                return dto;
            }
            return null;
        }
    }
}
