/*
 * Updates an existing WeiXin token record from a DTO. It loads the record by dto.Id, copies the
 * DTO fields except Id, converts UserId to a Guid and commits, returning whether any rows were
 * affected.
 */
using Raldatro.Framework.Data;
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class SetWeiXinTokenInfoBll
    {
        public bool SetWeiXinTokenInfo(WeiXinTokenInfoDto dto)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repositoryWeiXinTokenInfo = repositoryFactory.CreateWeiXinTokenInfo();
            var entity = repositoryWeiXinTokenInfo.Load(dto.Id);
            var dataMapper = new DataMapper(false);
            // Ignoring Id stops the copy from overwriting the loaded key.
            dataMapper.AddIgnore<WeiXinTokenInfo>(c => c.Id);
            dataMapper.Copy(dto, entity);
            // The Guid constructor needs a valid Guid string; a null, empty or malformed UserId
            // throws.
            entity.UserId = new Guid(dto.UserId);
            entity.WeChatPublicTtype = dto.WeChatPublicTtype;
            entity.TokenType = dto.TokenType;
            repositoryWeiXinTokenInfo.Update(entity);
            if (repositoryFactory.GetUnitOfWork().Commit() > 0) return true;
            else return false;
        }
    }
}
