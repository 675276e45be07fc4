/*
 * Stores a push message template id for an app. It loads the PushApplicationTemplate by Appid,
 * sets Data[Template] to ModelId and commits. When no record exists it creates one, with both
 * timestamps in UTC.
 */
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    /// <summary>
    /// 设置应用推送消息模板
    /// </summary>
    public class SetPushApplicationTemPlateBll
    {
        public Boolean GetPushApplicationTemPlate(PushApplicationTemplateDto dto)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreatePushApplicationTemplate();
            var model = repository.Load(dto.Appid);
            if (model != null)
            {
                if (!model.Data.ContainsKey(dto.Template))
                {
                    model.Data.Add(dto.Template,dto.ModelId);
                }
                // The indexer assignment overwrites any existing entry, so a repeated Template key
                // replaces its ModelId; UpdTime is refreshed on every call.
                model.Data[dto.Template] = dto.ModelId;
                model.UpdTime = DateTime.UtcNow;
                repository.Update(model);
            }
            else
            {
                var pAT = new PushApplicationTemplate();
                pAT.AddTime = DateTime.UtcNow;
                pAT.UpdTime = DateTime.UtcNow;
                pAT.Appid = dto.Appid;
                if (!pAT.Data.ContainsKey(dto.Template))
                {
                    pAT.Data.Add(dto.Template, dto.ModelId);
                }
                repository.Insert(pAT);
            }
            // Returns true only when the commit reports more than zero affected rows.
            if (repositoryFactory.GetUnitOfWork().Commit() > 0) return true;
            else return false;
        }
    }
}
