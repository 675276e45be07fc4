/*
 * Creates and reads WeChat location-share records. SetShareLocation inserts a WechatLocationShare
 * for one device and returns its id through the out parameter. GetShareInfo returns the share with
 * a given id, or null.
 */
using System;
using System.Linq;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    /// <summary>
    /// 微信位置分享
    /// </summary>
    public class SetShareLocationBll
    {
        public ApiErrDto SetShareLocation(string macid, int duration, Guid custId, out string id)
        {
            var share = new WechatLocationShare();
            share.Macids.Add(macid);
            share.Duration = duration;
            share.CustId = custId;
            share.Macid = macid;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateWechatLocationShare();
            repository.Insert(share);
            // The id is read after Insert but before Commit, so share.Id must already be set by
            // then; the out value is assigned even when the commit fails.
            id = share.Id.ToString();
            return repositoryFactory.GetUnitOfWork().Commit() > 0 ? ApiErrDto.Ok : ApiErrDto.ServerErr;
        }
        public WechatLocationShare GetShareInfo(Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateWechatLocationShare();
            return repository.Query().Where(p => p.Id == id).FirstOrDefault();
        }
    }
}
