/*
 * Deletes a batch of SIM records belonging to one customer node after checking that the login id
 * may act on that node, then publishes a DeleteSimEvent listing the deleted ICCIDs. The input is
 * de-duplicated, the node is checked, the matching records are staged for deletion, and one commit
 * writes them. Any exception is logged and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Util;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;

using System.Linq.Expressions;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Sims;

namespace Raldatro.GpsBasicsBll.SIM
{
    /// <summary>
    /// 批量删除Sim卡
    /// </summary>
    public class BatchDeleteSIMBll
    {
        /// <summary>
        /// 批量删除Sim卡
        /// </summary>
        /// <param name="ICCIDs"></param>
        /// <param name="custid"></param>
        /// <param name="logn_id"></param>
        /// <returns></returns>
        public bool BatchDeleteSIM(string[] ICCIDs, Guid custid, Guid logn_id)
        {
            try
            {
                // Repeated ICCIDs collapse here, so ["A","A","B"] becomes {A,B}.
                HashSet<string> hashList = new HashSet<string>();
                foreach (var item in ICCIDs)
                {
                    if (hashList.Contains(item))
                    {
                        continue;
                    }
                    hashList.Add(item);
                }
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repSim = factory.CreateSIM();
                var user = factory.CreateGpsUserSort().Load(custid);
                // Access rule: the login id must be the node itself, its direct parent, or appear
                // in its ParentPath. If Load returns null, reading user.Id throws, the catch runs,
                // and the result is false.
                if (user.Id != logn_id && user.ParentID != logn_id && !user.ParentPath.Contains(logn_id))
                    return false;
                // Only ICCIDs owned by custid match. Unknown ICCIDs, or ones under another node,
                // are skipped without error.
                var list = repSim.Query().Where(o => hashList.Contains(o.ICCID) && o.SortId == custid).ToList();
                var datas = new List<string>();
                foreach (var item in list)
                {
                    datas.Add(item.ICCID);
                    repSim.Delete(item);
                }
                var num = factory.GetUnitOfWork().Commit();
                
                // The event is published after the commit even when nothing matched, in which case
                // Datas is empty.
                EventBus.Instance.Publish(new DeleteSimEvent() { SortId = custid,Datas = datas });
                // If nothing matched, the commit count is 0 and the result is false, although the
                // event was still sent.
                return num > 0;
            }
            catch (Exception ex)
            {
                Logger.Error(() => { return ex.ToString(); }, true);
                return false;
            }
        }
    }
}
