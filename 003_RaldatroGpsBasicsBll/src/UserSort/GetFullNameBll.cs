/*
 * Lists the device users (GpsUser rows) of a customer group as string arrays. With stat false,
 * only users directly in the given group are read, sorted by full name. With stat true, the
 * private overload covers the whole subtree under the group and leaves the rows unsorted.
 * GetFullNameInfo passes experienceState as isInfo with stat false.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetFullNameBll
    {
        //统计微服务增加企业隐藏信息开始
        protected bool experienceState = true;     //体验账户true,不做数据隐私处理:false,做数据隐私处理 
        //统计微服务增加企业隐藏信息结束 
        public List<string[]> GetFullNameInfo(Guid custid)
        {
            return GetPidByUserNodal(custid, experienceState,false);
        }

        public List<string[]> GetPidByUserNodal(Guid SortID, bool isInfo,bool stat)
        {
            IRepositoryFactory RepostiryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = RepostiryFactory.CreateGpsUser();
            if (stat)
            {
                // stat true switches to the subtree query in the overload below.
                return GetPidByUserNodal(SortID, isInfo);
            }
            StringBuilder hql = new StringBuilder();
            var items = gpsUserRepository.Query()
                .Where(c => c.SortID == SortID)
                .Select(row => new
                {
                    ID = row.Id,
                    fullName = row.fullName,
                    macid = row.macid,
                    linktel = row.linktel,
                    linkname = row.linkname,
                    sim = row.sim,
                    platenumber=row.platenumber,
                })
                .OrderBy(row => row.fullName)
                .ToList();
            List<string[]> retList = new List<string[]>();
            foreach (var item in items)
            {
                // Each array has six entries in fixed order: id, full name, macid, link phone,
                // link name, SIM. When isInfo is false, every entry except the id becomes six
                // asterisks.
                retList.Add(new string[] { item.ID.ToString(), isInfo ? item.fullName : "******", isInfo ? item.macid   : "******", isInfo ? item.linktel  : "******",
                    isInfo ? item.linkname : "******", isInfo ? item.sim : "******" });
            }
            return retList;
        }
        private List<string[]> GetPidByUserNodal(Guid SortID,bool isInfo)
        {
            IRepositoryFactory RepostiryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = RepostiryFactory.CreateGpsUser();
            var gpsUserSortRepository = RepostiryFactory.CreateGpsUserSort();
            // Collects the ids of the group itself, its direct children and every group whose
            // ParentPath contains SortID.
            List<Guid> sortIds = gpsUserSortRepository.Query().Where(row => row.Id == SortID || row.ParentID == SortID || row.ParentPath.Contains(SortID)).Select(row => row.Id).ToList();

            // Unlike the single-group path, no ordering is applied here.
            var items = gpsUserRepository.Query()
                .Where(c => sortIds.Contains(c.SortID))
                .Select(row => new
            {
                ID = row.Id,
                fullName = row.fullName,
                macid = row.macid,
                linktel = row.linktel,
                linkname = row.linkname,
                sim=row.sim,
                platenumber = row.platenumber,
            })
             .ToList();
            List<string[]> retList = new List<string[]>();
            foreach (var item in items)
            {
                retList.Add(new string[] { item.ID.ToString(), isInfo ? item.fullName : "******", isInfo ? item.macid  : "******", isInfo ? item.linktel  : "******",
                    isInfo ? item.linkname : "******", isInfo ? item.sim : "******" });
            }
            return retList;
        }

    }
}
