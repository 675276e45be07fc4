/*
 * Updates one account's stored config by turning IsMessage off and IsOpenPhone on, and returns
 * whether the commit changed any rows.
 */
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 关闭语音播报功能
    /// </summary>
    public class CLBClosePayMessageBll
    {

        public bool CLBClosePayMessage(Guid login_id)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var config = repFactory.CreateGpsUserSortConfig();
            var data = config.Load(login_id);
            // An account without a stored config returns false; this method does not create one.
            if (data == null)
                return false;
            data.IsOpenPhone= true;
            data.IsMessage = false;
            config.Update(data);

            return repFactory.GetUnitOfWork().Commit() > 0;
        }
    }
}
