/*
 * Sets a new expiry time on a batch of GPS users picked by macid, and the role of the owning user
 * sort decides which expiry field changes. SellBatchExtensionInfo loads the user sort by id and
 * looks up the operation authorities of its role. It then loads every user whose macid is in
 * sim_idAry and updates each one in the repository. After a single commit it publishes at most two
 * batch events through the EventBus, one for monitoring-time changes and one for usage-expiry
 * changes, using the two EventNotice overloads. The macids of the users that were found are
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.Account;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 批量延长使用时间
    /// </summary>
    public class SellBatchExtensionBll
    {
        /// <summary>
        /// 批量延长使用时间
        /// </summary>
        /// <param name="sim_idAry"></param>
        /// <param name="synchro"></param>
        /// <param name="out_time"></param>
        /// <param name="id"></param>
        /// <param name="agelimit"></param>
        /// <returns></returns>
        public List<string> SellBatchExtensionInfo(string[] sim_idAry, int synchro, string out_time, Guid id, int agelimit) 
        {
            // More than 2100 ids are rejected with ArgumentException before any repository work;
            // exactly 2100 is accepted.
            if (sim_idAry.Count() > 2100) throw new ArgumentException("数量过多,请少于2100");
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var _repository = _repositoryFactory.CreateGpsUser();
            // The role comes from the grade of the user sort loaded by id, not from the users
            // being changed, so every user in the batch follows the same branch below.
            var gps_user = _repositoryFactory.CreateGpsUserSort().Load(id);
            var rolebbl = new System_RoleBll().LoadByUserType(gps_user.grade);
            // Ids with no matching user are skipped without error, so the returned list can be
            // shorter than sim_idAry.
            var users = _repository.Query().Where(c => sim_idAry.Contains(c.macid)).ToList();
            var macidAry = new List<string>();
            // The two event lists are kept apart because each goes out as a different batch event
            // type after the commit.
            var eventDatas = new List<ModifyBlockExpirationEvent>();
            var eventDatas_useout = new List<ModifyUserExpirationEvent>();
            //判断是否有定时监控权限
            var monitorAuthority = rolebbl.OperationAuthority.Contains(OperationAuthorityType.Monitor);
            // With Monitor authority and synchro 0, only blockdate changes. With Monitor and any
            // other synchro, blockdate and out_time both change. Without Monitor, only out_time
            // changes. Each changed field adds a matching event entry. A string DateTime.Parse
            // can't read throws FormatException before the commit, so nothing is saved or
            // published. SpecifyKind only marks the parsed value as UTC without shifting it, so a
            // parsed 10:00 is stored as 10:00 UTC.
            foreach (var item in users)
            {
                // The macid is recorded before the branch, so every loaded user is returned
                // whichever fields it gets.
                macidAry.Add(item.macid);
                if (monitorAuthority)
                {
                    //拥有定时监控权限
                    if (synchro == 0)
                    {
                        //设置定时监控时间
                        item.blockdate = DateTime.SpecifyKind(DateTime.Parse(out_time), DateTimeKind.Utc);
                        //事件数据
                        eventDatas.Add(new ModifyBlockExpirationEvent()
                        {
                            Id = item.Id,
                            Macid = item.macid,
                            SortId = item.SortID,
                            Time = item.blockdate
                        });
                    }
                    else
                    {
                        //设置定时监控时间
                        item.blockdate = DateTime.SpecifyKind(DateTime.Parse(out_time), DateTimeKind.Utc);
                        //设置使用截止时间
                        item.out_time = DateTime.SpecifyKind(DateTime.Parse(out_time), DateTimeKind.Utc);
                        //事件数据
                        eventDatas.Add(new ModifyBlockExpirationEvent()
                        {
                            Id = item.Id,
                            Macid = item.macid,
                            SortId = item.SortID,
                            Time = item.blockdate
                        });

                        //事件数据
                        eventDatas_useout.Add(new ModifyUserExpirationEvent()
                        {
                            Id = item.Id,
                            Macid = item.macid,
                            SortId = item.SortID,
                            Time = item.out_time
                        });
                    }
                }
                else
                {
                    //设置使用截止时间
                    item.out_time = DateTime.SpecifyKind(DateTime.Parse(out_time), DateTimeKind.Utc);
                    //事件数据
                    eventDatas_useout.Add(new ModifyUserExpirationEvent()
                    {
                        Id = item.Id,
                        Macid = item.macid,
                        SortId = item.SortID,
                        Time = item.out_time
                    });
                }
                // Update only stages the change; nothing is written until the unit-of-work commit
                // after the loop.
                _repository.Update(item);
            }

            // The commit's return value isn't checked; events are published once it returns, and
            // if it throws none go out.
            _repositoryFactory.GetUnitOfWork().Commit();
            //通知修改定时监控时间
            EventNotice(eventDatas);
            //通知修改使用截止时间
            EventNotice(eventDatas_useout);

            return macidAry;
        }

        /// <summary>
        /// 通知修改用户的截止使用时间
        /// </summary>
        /// <param name="eventDatas"></param>
        private void EventNotice(List<ModifyUserExpirationEvent> eventDatas)
        {
            // An empty list publishes nothing, so a batch in which no user's out_time changed
            // raises no user-expiry event.
            if (!(eventDatas.Count > 0)) return;
            var gpsUserExpirationsEvent = new ModifyUserExpirationsEvent()
            {
                Datas = eventDatas
            };
            EventBus.Instance.Publish(gpsUserExpirationsEvent);
        }

        /// <summary>
        /// 通知修改定时监控时间
        /// </summary>
        /// <param name="eventDatas"></param>
        private void EventNotice(List<ModifyBlockExpirationEvent> eventDatas)
        {
            // An empty block list, as when the role lacks Monitor authority, likewise raises no
            // block-expiry event.
            if (!(eventDatas.Count > 0)) return;
            var blockExpirationsEvent = new ModifyBlockExpirationsEvent()
            {
                Datas = eventDatas
            };
            EventBus.Instance.Publish(blockExpirationsEvent);
        }
    }
}
