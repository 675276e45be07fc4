using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UnReadMsg
{
    /// <summary>
    /// 获取客户的未读消息（未读报警）数
    /// </summary>
    public class GetUnreadMsgNumBll
    {
        /// <summary>
        /// 客户custid的资料与未读报警数：selfNum为客户自己名下设备的，flatNum为下级客户设备的；
        /// 没有供应商推送与验证消息的记录，supplyNum为0，validationCount与replyCount为空。客户不存在时为null
        /// </summary>
        public GetUnreadMsgNumDto GetUnreadMsgInfo(Guid loginId, Guid custid)
        {
            var sort = new GpsUserSortBll().Load(custid);
            if (sort == null)
                return null;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var subIds = factory.CreateGpsUserSort().Query().Where(row => row.ParentPath.Contains(custid)).Select(row => row.Id).ToList();
            var devices = factory.CreateGpsUser().Query().Where(row => row.SortID == custid || subIds.Contains(row.SortID)).ToList();
            var warningBll = new GpsWarningBll();
            int selfNum = 0, flatNum = 0;
            foreach (var device in devices)
            {
                int unread = warningBll.GetList(device.Id).Count(row => row.GetIsRead() == 0);
                if (device.SortID == custid)
                    selfNum += unread;
                else
                    flatNum += unread;
            }
            return new GetUnreadMsgNumDto
            {
                id = sort.Id,
                login_name = sort.username,
                grade = sort.grade,
                name = sort.deptname,
                address = sort.addr,
                contact = sort.contact,
                phone = sort.tel,
                selfNum = selfNum,
                flatNum = flatNum,
                supplyNum = 0,
                total = selfNum + flatNum
            };
        }
    }
}
