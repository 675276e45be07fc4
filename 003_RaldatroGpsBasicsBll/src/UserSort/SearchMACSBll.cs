using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Raldatro.GpsBasicsBll.UserSort
{
    public class SearchMACSBll
    {
        public List<object> SearchMACSInfo(System.Guid school_id, string imei, System.Guid logingId)
        {
            //返回查询条
            var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var GpsUser = IRepositoryFactory.CreateGpsUser();
            var GpsUserSort = IRepositoryFactory.CreateGpsUserSort();
            var GpsEquipmentBll = new GpsEquipmentBll();
            string[] arry = imei.Split(new char[] { ',' });
            HashSet<string> hashlist = new HashSet<string>();
            //过虑重复的设备号，减少数据查询集
            foreach (var p in arry)
            {
                if (hashlist.Contains(p))
                {
                    continue;
                }
                hashlist.Add(p);
            }
            var UserList = GpsUser.Query().Where(c => hashlist.Contains(c.macid)).ToList();
            HashSet<System.Guid> sortids = new HashSet<Guid>();
            //将设备号数据与关系节点进行映射
            foreach (var p in UserList)
            {
                if (sortids.Contains(p.SortID))
                {
                    continue;
                }
                else
                    sortids.Add(p.SortID);
            }
            var sortlist = GpsUserSort.Load(sortids.ToArray());
            Dictionary<Guid, GpsUserSort> SortListMap = new Dictionary<Guid, GpsUserSort>();
            //设备节点数据集
            foreach (var p in sortlist)
            {
                SortListMap[p.Id] = p;
            }
            List<object> result = new List<object>();

            foreach (var p in UserList)
            {
                GpsUserSort findSort;
                if (!SortListMap.TryGetValue(p.SortID, out findSort))
                {
                    continue;
                }
                //判定登录角色，创建人Id，节点Id是否匹配
                if (findSort.IsOwnOrParentId(logingId))
                {
                    GpsEquipment GpsEquipment = GpsEquipmentBll.LoadOrDefault(p.macid);

                    result.Add(new
                    {
                        id = findSort.Id.ToString(), //关系节点
                        sim_id = p.macid,//设备号
                        company = findSort.deptname,//公司名称
                        userNames = p.fullName, //联系人
                        phone_num = findSort.tel,//手机号
                        sale_time = p.factory_date.ToShortDateString(),//出厂时间
                        service_flag = p.sale_type.HasValue ? p.sale_type.Value : 0,
                        out_time = p.out_time.ToShortDateString(),//到期时间
                        create_time = p.AddTime.ToShortDateString(),//创建时间
                        remark = p.remark,//备注
                        userID = p.Id,//用户Id
                        mactype = GpsEquipment.macname,//设备类型
                        expire_date = p.blockdate.ToShortDateString(),
                        timeZone=GpsEquipment.timeZone//时区

                    });
                }
            }
            return result;
        }

        public List<object> SearchMACSInfoMax(System.Guid school_id, string imei, System.Guid logingId)
        {
            //返回查询条
            var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var GpsUser = IRepositoryFactory.CreateGpsUser();
            var GpsUserSort = IRepositoryFactory.CreateGpsUserSort();
            var GpsEquipmentBll = new GpsEquipmentBll();
            string[] arry = imei.Split(new char[] { ',' });
            HashSet<string> hashlist = new HashSet<string>();
            //过虑重复的设备号，减少数据查询集
            foreach (string p in arry)
            {
                string macId = p.Replace(" ", "");
                if (hashlist.Contains(macId))
                {
                    continue;
                }
                hashlist.Add(macId);
            }
            var UserList = GpsUser.Query().Where(c => hashlist.Contains(c.macid)).ToList();
            HashSet<System.Guid> sortids = new HashSet<Guid>();
            //将设备号数据与关系节点进行映射
            foreach (var p in UserList)
            {
                if (sortids.Contains(p.SortID))
                {
                    continue;
                }
                else
                    sortids.Add(p.SortID);
            }
            var sortlist = GpsUserSort.Load(sortids.ToArray());
            Dictionary<Guid, GpsUserSort> SortListMap = new Dictionary<Guid, GpsUserSort>();
            //设备节点数据集
            foreach (var p in sortlist)
            {
                SortListMap[p.Id] = p;
            }
            List<object> result = new List<object>();

            foreach (var p in UserList)
            {
                string Id = "";
                string deptname = "";
                string tel = "";
                GpsUserSort findSort;
                //判定登录角色，创建人Id，节点Id是否匹配
                if (!SortListMap.TryGetValue(p.SortID, out findSort) || !findSort.IsOwnOrParentId(logingId))
                {
                    continue;
                }
                Id = findSort.Id.ToString();
                deptname = findSort.deptname;
                tel = findSort.tel;

                GpsEquipment GpsEquipment = GpsEquipmentBll.LoadOrDefault(p.macid);

                result.Add(new
                {
                    id = Id, //关系节点
                    sim_id = p.macid,//设备号
                    company = deptname,//公司名称
                    userNames = p.fullName, //联系人
                    phone_num = tel,//手机号
                    sale_time = p.factory_date.ToShortDateString(),//出厂时间
                    service_flag = p.sale_type.HasValue ? p.sale_type.Value : 0,
                    out_time = p.out_time.ToShortDateString(),//到期时间
                    create_time = p.AddTime.ToShortDateString(),//创建时间
                    remark = p.remark,//备注
                    userID = p.Id,//用户Id
                    mactype = GpsEquipment.macname,//设备类型
                    expire_date = p.blockdate.ToShortDateString(),
                    timeZone=GpsEquipment.timeZone

                });
            }
            return result;
        }
    }
}
