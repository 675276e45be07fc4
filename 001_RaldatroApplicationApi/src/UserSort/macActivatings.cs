/*
 * Moves a device to the account that supplies the device's activation code. It does this by
 * re-parenting that account under the device's current owner and then reassigning the device.
 * HandleRequest checks the caller's password, the code and the ownership tree, and returns a short
 * string on each refusal. Both repository updates are committed through one unit of work, and the
 * device-move and account-move events are published only after that commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsBasicsBll.VerifyMessage;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System.Linq.Expressions;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll;
using Raldatro.Framework.Infrastructure;
using System.Transactions;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 激活设备
    /// </summary>
    [VerifyAuth(false)]
    public class macActivatings : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.macActivatings; }
        }

        protected override object HandleRequest()
        {
            
            var repistory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repisc = repistory.CreateGpsUser();
            var repisus = repistory.CreateGpsUserSort();

            //参数
            var password = GetParameters("password");//账户密码
            var reg_pass = GetParameters("reg_pass");//设备激活码
            var macid = GetParameters("macid");//设备Id
            // This is parsed before the try block, so a login_id that is not a Guid throws outside
            // the catch below.
            var login_id =new Guid( GetParameters("login_id"));//用户Guid
            var reg_num = GetParameters("reg_num");//设备型号

            try
            {
                // The caller is authenticated by matching both the account id and the password on
                // the user sort record.
                var gpsUserSort = repisus.Query().FirstOrDefault(o => o.Id == login_id && o.password == password);
                if (gpsUserSort == null)
                {
                    return "authenticationError";
                }
                var gpsUserinfo = repisc.Query().FirstOrDefault(c => c.macid == macid);
                // An unknown macid and a wrong activation code give the same reply.
                if (gpsUserinfo == null || gpsUserinfo.pass != reg_pass)
                {
                    return "invalidMacid";
                }
                if (gpsUserinfo.SortID == login_id)
                {
                    return "alreadyYours";
                }
                var moveUserSort = repisus.Load(gpsUserinfo.SortID);
                if(moveUserSort==null)
                {
                    return "invalidMacid";
                }
                // The caller is about to be placed beneath the current owner. If IsOwnOrParentId
                // reports the caller's id for that owner, the move is refused.
                if (moveUserSort.IsOwnOrParentId(gpsUserSort.Id))
                {
                    return "cannotActivateSubordinate";
                }
                var source = gpsUserSort.ParentID;
                gpsUserSort.ParentID = moveUserSort.Id;

                // The path is rebuilt from the owner's path. For example, owner path [A, B], owner
                // id C and deepth 2 give the caller path [A, B, C] and deepth 3.
                gpsUserSort.ParentPath.Clear();
                gpsUserSort.ParentPath.AddRange(moveUserSort.ParentPath);
                gpsUserSort.ParentPath.Add(moveUserSort.Id);
                gpsUserSort.deepth = moveUserSort.deepth + 1;
                repisus.Update(gpsUserSort);

                var sourceId = gpsUserinfo.SortID;
                gpsUserinfo.SortID = gpsUserSort.Id;
                gpsUserinfo.platenumber = reg_num;
                repisc.Update(gpsUserinfo);

                // One commit covers both Update calls. An exception anywhere in the try is logged
                // and returned as a 500 failure.
                repistory.GetUnitOfWork().Commit();

                EventNotice(gpsUserSort.Id, new MoveDeviceItem { MacId = gpsUserinfo.macid, SourceId = sourceId,BlockTime=gpsUserinfo.blockdate,OutTime=gpsUserinfo.out_time });
                EventNotice(new MoveGpsUserSortEvent { MoweId = gpsUserSort.Id, SourceId = source, TargetId = moveUserSort.Id });
                return Response.Success("设备激活成功");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return Response.Fail(ex.Message, 500);
            }
        }

        private void EventNotice(Guid movedId, MoveDeviceItem moveItem)
        {
            // The device event carries a single entry keyed by macid and addressed to the new
            // owner. The entry holds the previous owner id and the device's blockdate and
            // out_time.
            MoveDeviceEvent deviceMoveEvent = new MoveDeviceEvent { MoveToId = movedId };
            deviceMoveEvent.Datas[moveItem.MacId] = moveItem;
            EventBus.Instance.Publish(deviceMoveEvent);
        }
        private void EventNotice(MoveGpsUserSortEvent moveGpsUserSortEvent)
        {
            EventBus.Instance.Publish(moveGpsUserSortEvent);
        }
    }
}
