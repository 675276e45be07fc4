/*
 * Builds, for a customer id, one string row per vehicle in that customer's group or its direct
 * child groups, holding the vehicle ID, full name, macid and the 4S contact name and phone. Child
 * group ids are gathered first, vehicles are filtered by them, and then each vehicle's macid is
 * matched against the 4S records.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using DBAccess.Entity;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class getUser4sBll
    {
        public List<String[]> GetListByCustid(int custid)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();

            //取车辆数据
            var gpsuserDal = dalFactory.CreateGpsUser();

            //取所有分组数据
            var gpsusersortDal = dalFactory.CreateGpsUserSort();

            //取4s用户数据
            var gpsuser4sDal = dalFactory.CreateDal<gpsuser4s>();

            //递归查询自己的子分组
            var sortdata = gpsusersortDal.Query().Where(row => row.ParentID == custid).ToList();

            // One slot more than the child groups: for example, 3 children fill indexes 0–2 and
            // the customer's own id goes in index 3.
            int[] idlist = new int[sortdata.Count + 1];

            int index = 0;
            foreach (var dr in sortdata)
            {
                idlist[index++] = dr.id;
            }
            idlist[sortdata.Count] = custid;
            // Only ID, fullName and macid are projected for the result rows.
            var DataSet = gpsuserDal.Query().Where(c =>  idlist.Contains(c.SortID.Value)).Select(row => new { ID = row.ID, fullName = row.fullName, macid = row.macid }).ToList();
            var datalist = new List<String[]>();
            foreach (var data in DataSet)
            {
                // Each vehicle runs its own lookup, and a vehicle with no 4S record leaves index4s
                // null, so its contact name and phone are left empty.
                var index4s = gpsuser4sDal.Query().Where(c => c.macid == data.macid).FirstOrDefault();

                // Callers read these columns by position: ID, full name, macid, contact name,
                // contact phone.
                datalist.Add(new String[] { data.ID.ToString(), data.fullName, data.macid, index4s == null ? string.Empty : index4s.linkman, index4s == null ? string.Empty : index4s.linktel });
            }

            return datalist;
        }
    }
}
