/*
 * Lists the direct children of a GpsUserSort node, sorted by deptname. Each child gets counts from
 * GpsUserSortBll.GetUserSortCount and becomes a GetCustomTreeByIdDto whose ids are strings and
 * whose label carries both counts.
 */
using Raldatro.FastTransaction.Data;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetCustomTreeByIdBll
    {
        public List<GetCustomTreeByIdDto> Get(Guid id)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsRepository = factory.CreateGpsUserSort();
            // ToList runs the query first, so the OrderBy on deptname sorts in memory.
            var gpsUserInfo = gpsRepository.Query().Where(o => o.ParentID == id).ToList().OrderBy(row => row.deptname);
            GpsUserSortBll gpsUserSortBll = new GpsUserSortBll();
            List<GetCustomTreeByIdDto> results = new List<GetCustomTreeByIdDto>();
            foreach (GpsUserSort row in gpsUserInfo)
            {
                var usercount = gpsUserSortBll.GetUserSortCount(row.Id);
                results.Add(new GetCustomTreeByIdDto
                {
                    id = row.Id.ToString(),
                    deptName = string.Format("{0}({1}/{2})", row.deptname, usercount.totalMacCount, usercount.EquipmentTotalQuantity),
                    deviceCount = (int)usercount.totalMacCount,
                    userName = row.username,
                    pId = row.ParentID.ToString(),
                    isParent = Convert.ToInt32(row.ParentNode)
                });
            }
            return results;
        }
    }
}
