/*
 * Creates a short-lived pick-up share record for a device and returns its identifier as text.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.GpsModel.WeiXin;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class AddPickUpShareBll
    {
        /// <summary>
        /// 添加接送人分享
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public string AddPickUpShare(string macid)
        {
            // The same Guid is stored as the row Id and returned as text, so callers can later
            // remove the share by it.
            var guid = Guid.NewGuid();
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreatePickSomebodyUpShare();
            // OutTime is five minutes after AddTime, both in local server time; for example, a
            // share added at 10:00 gets an out time of 10:05.
            repository.Insert(new PickSomebodyUpShare()
            {
                OutTime = DateTime.Now.AddMinutes(5),
                Macid = macid,
                AddTime = DateTime.Now,
                Id=guid
            });
            // When the commit reports no affected rows, the method returns null instead of the id.
            if(factory.GetUnitOfWork().Commit()>0)
                return guid.ToString();
            return null;
        }
    }
}
