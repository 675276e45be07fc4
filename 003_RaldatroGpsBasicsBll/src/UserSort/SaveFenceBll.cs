using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class SaveFenceBll
    {
        public bool SaveFence(Guid user_id, string smapType, string reg_Radius)
        {
            var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var IRepositoryGpsUser = IRepositoryFactory.CreateGpsUser();//用户端
            var IRepositoryUserServerConfig = IRepositoryFactory.CreateGpsUserServerConfig();//用户端通讯协议
            var result = IRepositoryGpsUser.Load(user_id);
            var GpsUserServerConfig = new GpsUserServerConfigBll().LoadOrAdd(result.macid);

            if (GpsUserServerConfig.Protec==null)
            {
                GpsUserServerConfig.Protec = new Protection();
            }
                GpsUserServerConfig.Protec.Radius = double.Parse(reg_Radius); //設置圍欄
                GpsUserServerConfig.Protec.LastFenceAlarmTime = DateTime.UtcNow.AddDays(-12);
                IRepositoryUserServerConfig.Update(GpsUserServerConfig);


            int resultCount = IRepositoryFactory.GetUnitOfWork().Commit();
            if (resultCount > 0)
                return true;
            else
                return false;
        }
    }
}
