/*
 * Stores a WeiXin token record built from a DTO and reports whether the commit changed any rows.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.GpsModel.WeiXin;
using Raldatro.Framework.Data;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class AddWeiXinTokenInfoBll
    {
        /// <summary>
        /// 添加AccessToken
        /// </summary>
        /// <param name="dto">WeiXinTokenInfoDto 实体</param>
        /// <returns></returns>
        public bool AddWeiXinTokenInfo(WeiXinTokenInfoDto dto)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateWeiXinTokenInfo();
            var bll = new WeiXinTokenInfo();
            // After the mapper copies matching members, the following lines set fields explicitly:
            // AddTime always becomes the current UTC time, and UserId is parsed from the DTO's
            // string.
            DataMapper mapper = new DataMapper(false);
            mapper.Copy(dto, bll);
            bll.AddTime = System.DateTime.UtcNow;
            // The Guid constructor throws when UserId is null or not in a valid Guid format, so
            // such input ends in an exception before anything is inserted.
            bll.UserId = new System.Guid(dto.UserId);
            bll.TokenType = dto.TokenType;
            bll.WeChatPublicTtype = dto.WeChatPublicTtype;
            repository.Insert(bll);
            // Returns true only when the commit reports more than zero.
            if (factory.GetUnitOfWork().Commit() > 0)
                return true;
            return false;
        }
    }
}
