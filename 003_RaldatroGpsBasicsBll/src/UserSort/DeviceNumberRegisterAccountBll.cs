/*
 * Binds a device, found by its macid, to a new phone-number account group. DetectionStatus runs
 * the checks made before a password is set: the device must exist, it must have no oldParentID,
 * and its group must load. Register checks the SMS code, the inputs and whether the phone number
 * is free. It then marks the device's current group as a parent, inserts a child group under it
 * and moves the device into that child. Each step is committed on its own. AddGpsUserSortEvent and
 * MoveDeviceEvent are published after the commits that precede them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Http;
using Newtonsoft.Json.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.ToolKit;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Repositories;
using RaldatroKit.HttpUtils;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class DeviceNumberRegisterAccountBll
    {
        /// <summary>
        /// 设置密码前 检测设备是否已注册
        /// </summary>
        /// <param name="macid">设备号</param>
        /// <returns></returns>
        public ApiErrDto DetectionStatus(string macid)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> gpsUserSortRepository = factory.CreateGpsUserSort();
            
            // LoadByMacid gives null for an unknown macid, and that is reported as a wrong device
            // number.
            GpsUser gpsUser = new Raldatro.GpsBasicsBll.UserInfo.GpsUserBll().LoadByMacid(macid);
            if (gpsUser == null)
                return ApiErrDto.设备编号错误;//"设备编号错误！";
            // Register writes oldParentID when it moves a device into its new group, so a
            // non-empty value marks the device as registered. Both null and Guid.Empty count as
            // not registered.
            if (gpsUser.oldParentID != null && gpsUser.oldParentID != Guid.Empty)
                return ApiErrDto.设备已被注册过;// "设备已被注册过！";
            // The device's SortID must point to a group that still loads.
            GpsUserSort sortModel = gpsUserSortRepository.Load(gpsUser.SortID);
            if (sortModel == null)
                return ApiErrDto.组信息不存在;//组信息不存在
            return ApiErrDto.成功;//"成功！";
            
        }


        /// <summary>
        /// 注册账号
        /// </summary>
        /// <param name="verification">验证码</param>
        /// <param name="password">密码</param>
        /// <param name="telNumber">手机号</param>
        /// <param name="macid">设备号</param>
        /// <returns></returns>
        public ApiErrDto Register(string verification, string password, string telNumber,
            string macid)
        {
            // Only -1 (no stored code) and 0 (mismatch) are rejected. Any other result lets
            // registration go on.
            int result = new Raldatro.GpsBasicsBll.VerifyMessage.VerifyMessageIsCorrectBll().
                VerifyMessageIsCorrect(telNumber, verification);

            if (result == -1)
                return ApiErrDto.注册验证码不存在;//验证码不存在
            else if (result == 0)
                return ApiErrDto.注册验证码错误;//验证码错误
            // The code is verified before this check runs. Only empty strings are caught here;
            // null passes.
            if (telNumber == "" || password == "")
            {
                return ApiErrDto.手机号或密码为空;
            }

            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> gpsUserRepository = factory.CreateGpsUser();
            IRepository<GpsUserSort, Guid> gpsUserSortRepository = factory.CreateGpsUserSort();
            GpsUser gpsUserModel = gpsUserRepository.Query().FirstOrDefault(o => o.macid == macid);
            // SingleOrDefault throws if more than one group already has this username, instead of
            // returning one of them.
            GpsUserSort gpsUserSortModel = gpsUserSortRepository.Query().SingleOrDefault(row => row.username == telNumber);
            // The phone check comes before the device check, so a taken number is reported even
            // when the macid is also wrong.
            if (gpsUserSortModel != null)
                return ApiErrDto.手机号已被占用;//"手机号已被占用！";
            if (gpsUserModel == null)
                return ApiErrDto.设备编号错误;

            // topGroup is the device's current group, and the new account group is created beneath
            // it.
            GpsUserSort topGroup = gpsUserSortRepository.Load(gpsUserModel.SortID);
            if (!topGroup.ParentNode)
            {
                topGroup.ParentNode = true;
                gpsUserSortRepository.Update(topGroup);
                // This commit stands on its own, so the group stays flagged as a parent even if a
                // later step fails.
                factory.GetUnitOfWork().Commit();
            }
            GpsUserSort userModel = new GpsUserSort();
            userModel.username = telNumber;
            userModel.password = password;
            userModel.grade = 8;
            userModel.deptname = telNumber;
            userModel.ParentNode = false;
            // The path is the parent's path plus the parent's id, one level deeper. For example, a
            // top group at deepth 2 with path [A,B] gives path [A,B,top] and deepth 3.
            userModel.ParentID = topGroup.Id;
            userModel.ParentPath.AddRange(topGroup.ParentPath);
            userModel.ParentPath.Add(topGroup.Id);
            userModel.deepth = topGroup.deepth + 1;
            gpsUserSortRepository.Insert(userModel);
            factory.GetUnitOfWork().Commit();
            EventBus.Instance.Publish(new AddGpsUserSortEvent() { AddId = userModel.Id,TargetId = topGroup.Id });
            // The device moves into the new group. oldParentID keeps the former group, which
            // DetectionStatus later reads as "registered".
            gpsUserModel.SortID = userModel.Id;
            gpsUserModel.oldParentID = topGroup.Id;
            gpsUserRepository.Update(gpsUserModel);
            // Success depends only on this last commit returning a count above zero.
            // MoveDeviceEvent is published either way.
            int isOk = factory.GetUnitOfWork().Commit();
            EventNotice(userModel.Id, new MoveDeviceItem()
            {
                MacId = gpsUserModel.macid,
                SourceId = topGroup.Id,
                BlockTime = gpsUserModel.blockdate,
                OutTime = gpsUserModel.out_time
            });
            return isOk>0?ApiErrDto.成功:ApiErrDto.失败;//"操作失败！";
        }
        /// <summary>
        /// 移动后发布的事件
        /// </summary>
        /// <param name="movedId"></param>
        /// <param name="moveItem"></param>
        private void EventNotice(Guid movedId, MoveDeviceItem moveItem)
        {
            // The event names the new group as the destination and carries exactly one device
            // entry.
            MoveDeviceEvent movedEvent = new MoveDeviceEvent()
            {
                MoveToId = movedId,
            };
            // Datas is keyed by macid. SourceId in the item is the group the device left.
            movedEvent.Datas[moveItem.MacId] = moveItem;
            EventBus.Instance.Publish(movedEvent);
        }
    }


}
