using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Log;
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 添加体验设备信息
    /// </summary>
    public class AddExperienceDeviceBll
    {
        public ImportIMEIInfoDto AddExperienceDevice(Guid cust_id, string[] macidAry, System.Collections.Generic.Dictionary<string, string> macidDic)
        {
            var ExperienceAccountBll = new ExperienceAccountBll();
            //验证是否存在体验账号修改MacidAry
            if (ExperienceAccountBll.IsAdd())
            {
                return new ImportIMEIInfoDto { success = false, errorCode = ((int)ErrMessgeDto.上级是体验客户无法大批量添加).ToString() };
            }
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userSort = repFactory.CreateGpsUserSort();
            var GpsEquRep = repFactory.CreateGpsEquipment();
            var gpsUserBll = new GpsUserBll();
            ImportIMEIInfoDto imeiInfo = new ImportIMEIInfoDto();
            try
            {
                imeiInfo.success = true;
                //验证是否存在注册设备IMEI修改MacidAry
                System.Collections.Generic.List<string> existent = new System.Collections.Generic.List<string>();
                foreach (var temp in macidAry)
                {
                    GpsEquipment gpsequ = GpsEquRep.Load(temp);
                    var gpsuser = gpsUserBll.LoadByMacid(temp);
                    if (gpsequ != null && gpsuser != null)
                    {
                        Sim_idDto mac = new Sim_idDto();
                        mac.sim_id = temp;
                        imeiInfo.interance.Add(mac);
                        existent.Add(temp);
                    }
                }
                macidAry = macidAry.Except(existent.ToArray()).ToArray();
                int num = macidAry.Length;
                //天添加数据计算使用
                var sortInfo = userSort.Load(cust_id);
                //开始添加
                var userSortBll = new GpsUserSortBll();
                if (AddDevice(macidAry, macidDic, cust_id))
                {
                    for (int i = 0; i < num; i++)
                    {
                        Sim_idDto mac = new Sim_idDto();
                        var vin = macidAry[i];
                        mac.sim_id = vin;
                        imeiInfo.result.Add(mac);
                    }
                    //录入数量
                    imeiInfo.num = num;

                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return new ImportIMEIInfoDto { success = false };
            }
            return imeiInfo;
        }
        public bool AddDevice(string[] macidAry,System.Collections.Generic.Dictionary<string, string> dic,Guid cust_id)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUser = repFactory.CreateGpsUser();
            var gpsEquipmentBll = new GpsEquipmentBll();
            var dict = new System.Collections.Generic.Dictionary<string, Events.Datas.Users.AddDeviceItem>();
            foreach (var item in macidAry)
            {
                string macid = dic[item];       //根据体验账号查询映射的macid
                var gpsUserInfo = gpsUser.Query().FirstOrDefault(o => o.macid == macid);
                if (gpsUserInfo == null)
                {
                    continue;
                }
                GpsUser nGpsUser = new GpsUser();
                GpsEquipment nGpsEquipment = new GpsEquipment();
                DataMapper dataMapper = new DataMapper(false);
                dataMapper.Copy(gpsUserInfo, nGpsUser);
                nGpsUser.Id = System.Guid.NewGuid();
                nGpsUser.macid = item;
                nGpsUser.SortID = cust_id;
                nGpsUser.platenumber = item;
                nGpsUser.sim = "";
                nGpsUser.linkaddr = "";
                nGpsUser.linkname = "";
                nGpsUser.linktel = "";
                nGpsUser.AddTime = System.DateTime.UtcNow;
                GpsEquipment GpsEqu = gpsEquipmentBll.LoadOrDefault(macid);
                dataMapper.Copy(GpsEqu, nGpsEquipment);
                nGpsEquipment.Macid = item;
                //添加体验账号mapping
                AddRedis(macid, item);
                string fullName = new ImportIMEIBll().SetFullName(item,GpsEqu.macname);
                nGpsUser.fullName = fullName;
                gpsUser.Insert(nGpsUser);
                dict[item] = new AddDeviceItem() { Macid = item, MacName = GpsEqu.macname, MacType = GpsEqu.mactype };
            }
            var result = repFactory.GetUnitOfWork().Commit();
            //推送打印设备
            EventNotice(cust_id, System.DateTime.UtcNow, dict);
            return result > 0;
        }
        /// <summary>
        /// 推送打印设备
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="time"></param>
        /// <param name="dict"></param>
        private void EventNotice(Guid userid, System.DateTime time, System.Collections.Generic.Dictionary<string, AddDeviceItem> dict)
        {
            AddDeviceEvent @event = new AddDeviceEvent()
            {
                Blockdate = time,
                OutTime = time,
                EventTime = System.DateTime.UtcNow,
                SortId = userid,
                Datas = dict
            };
            EventBus.Instance.Publish(@event);
        }

        /// <summary>
        /// 写入体验账号对应的redis
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="newmacid"></param>
        private void AddRedis(string macid,string newmacid)
        { 
            //添加体验账号mapping
            ExperienceAccountBll ExperienceAccountBll = new ExperienceAccountBll();
            ExperienceAccountBll.Set(macid, newmacid);
        }
    }
}
