/*
 * Reads every WeiXin token info record from a repository resolved through the service locator and
 * returns them as DTOs, with each AddTime shifted by a time-zone offset.
 */
using Raldatro.Framework.Data;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.WeiXin;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    /// <summary>
    /// 获取微信token信息列表
    /// </summary>
    public class GetWeiXinTokenInfoListBll
    {
        /// <summary>
        /// timeZone is an hour offset, 8 by default; a stored AddTime of 00:00 comes back as 08:00.
        /// </summary>
        public List<WeiXinTokenInfoDto> GetWeiXinTokenInfoList(int timeZone = 8)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateWeiXinTokenInfo();
            // Loads all records with no filter.
            var query = repository.Query().ToList();
            var queryDto = new List<WeiXinTokenInfoDto>();
            var dataMapper = new DataMapper(false);
            foreach (var item in query)
            {
                var dto = new WeiXinTokenInfoDto();
                dataMapper.Copy(item,dto);
                // These two fields are set straight from the entity, whatever Copy did with them.
                dto.TokenType = item.TokenType;
                dto.WeChatPublicTtype = item.WeChatPublicTtype;
                // AddHours returns a new value, which is assigned back so AddTime is shifted by
                // timeZone hours.
                dto.AddTime = dto.AddTime.AddHours(timeZone);
                queryDto.Add(dto);
            }
            // Empty when the repository holds no records.
            return queryDto;
        }
    }
}
