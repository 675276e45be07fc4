/*
 * Builds search results as text for a JavaScript array literal with unquoted keys, not strict
 * JSON. The sort tree under school_id is loaded once and the devices in those sorts are matched.
 * For each device, GetSortsBynae walks the in-memory sort list upward to produce its relation
 * chain, and JsEncode escapes the text fields. The show flag replaces names, IMEI, plate numbers,
 * contacts and login names with placeholders. On error each public method logs and appends ']' so
 * the bracket is closed.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.GpsBasicsBll
{
    public class SearchManage
    {
        //一次使数据
        public StringBuilder SearchSortsByIdKey(Guid school_id, string searchWhere, bool show)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = repositoryFactory.CreateGpsUser();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            GpsEquipmentBll sbll = new GpsEquipmentBll();


            StringBuilder sb = new StringBuilder();

            sb.Append("[");
            int show4 = 0;
            try
            {
                //查询所有下级用户
                List<GpsUserSort> gpsusersortList = gpsUserSortRepository.Query().Where(row => row.Id == school_id || row.ParentID == school_id || row.ParentPath.Contains(school_id)).ToList();
                // Collects the school itself, its direct children and every sort whose ParentPath
                // contains school_id. GetSortsBynae walks only this list, so no ancestor outside
                // it can appear.
                List<Guid> idList = gpsusersortList.Select(row => row.Id).ToList();
                //查询所有下级设备
                List<GpsUser> gpsUserList = gpsUserRepository.Query().Where(row => idList.Contains(row.SortID) && (row.macid.EndsWith(searchWhere) || row.fullName.EndsWith(searchWhere) || row.platenumber.EndsWith(searchWhere))).ToList();
                // A device matches when its IMEI, name or plate number ends with searchWhere.
                // Equipment records for all matched IMEIs are then loaded in one call.
                var row2 = sbll.LoadOrDefault(gpsUserList.Select(row => row.macid).ToArray()).ToList();

                foreach (var row in gpsUserList)
                {
                    Raldatro.GpsModel.States.GpsEquipment ne = row2.SingleOrDefault(o => o.Macid == row.macid);
                    // show4 becomes 1 once any device is written and serves as the length of the
                    // trailing-comma removal below.
                    show4 = 1;
                    Guid sortids = row.SortID;
                    //查询当前用户所有上级用户
                    sb.Append("{relation:[");
                    sb.Append(GetSortsBynae(school_id, sortids, gpsusersortList, show));
                    sb.Append("],detail:");
                    // Text fields go through JsEncode. The add date uses the current culture's
                    // short date format, and the expiry date is fixed as yyyy/MM/dd.
                    sb.Append("{user_id:\"" + row.Id.ToString() + "\",imei:\"" + (show ? JsEncode(row.macid) : "IMEI") + "\",user_name:\"" + (show ? JsEncode(row.fullName) : "******") + "\",phone_num:\"" + JsEncode(row.sim) + "\",use_time:\"" + row.AddTime.ToShortDateString() + "\",car_num:\"" + (show ? JsEncode(row.platenumber) : "******") + "\",mactype:\"" + JsEncode(ne.macname) + "\",remarks:\"" + JsEncode(row.remark) + "\",expire_date:\"" + row.blockdate.ToString("yyyy/MM/dd") + "\"}},");
                }

                // Removes the last character only when show4 is 1: two devices give
                // "[{...},{...}," which becomes "[{...},{...}]", and no devices give "[]".
                sb.Remove(sb.Length - 1, show4).Append("]");
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                // Text already appended stays in the output before the closing bracket.
                sb.Append("]");
            }

            return sb;
        }
        /// <summary>
        /// The Obsolete attribute is only a warning (false), so existing callers still compile.
        /// </summary>
        [Obsolete("请勿使用，有性能问题！", false)]
        public StringBuilder SearchSortsByIdKeyAdvanced(Guid school_id,string searchWhere ,bool show, int gpsstatusAdd = 0)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = repositoryFactory.CreateGpsUser();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            GpsEquipmentBll sbllTemp = new GpsEquipmentBll();
            Raldatro.GpsBasicsBll.Status.GpsStatusBll sbll = new Raldatro.GpsBasicsBll.Status.GpsStatusBll();


            StringBuilder sb = new StringBuilder();

            sb.Append("[");
            int show4 = 0;
            try
            {

                // Unlike SearchSortsByIdKey, direct children are matched only through ParentPath,
                // and every device in the tree is taken with no text filter.
                List<GpsUserSort> gpsusersortList = gpsUserSortRepository.Query().Where(row => row.Id == school_id || row.ParentPath.Contains(school_id)).ToList();
                List<Guid> sortIds = gpsusersortList.Select(row => row.Id).ToList();
                var gpsUserList = gpsUserRepository.Query().Where(c => sortIds.Contains(c.SortID)).ToList();

                
                string[] macidArray = gpsUserList.Select(c=>c.macid).ToArray();
                List<GpsStatus> list = sbll.LoadOrDefault(macidArray).ToList();

                // The inner join keeps only devices that have a status row, and it repeats a
                // device once for each matching status row.
                var lChecklist = (from user in gpsUserList
                                  join stats in list on user.macid equals stats.Macid
                                  select new { user, stats }).ToList();
                if (lChecklist.Count > 0)
                {
                    show4 = 0;
                    var row2 = sbllTemp.LoadOrDefault(macidArray);
                    foreach (var row in lChecklist)
                    {
                        Raldatro.GpsModel.States.GpsEquipment ne = row2.SingleOrDefault(o => o.Macid == row.user.macid);
                        show4 = 1;
                        Guid sortids = row.user.SortID;
                        //查询当前用户所有上级用户
                        sb.Append("{relation:[");
                        sb.Append(GetSortsBynae(school_id, sortids, gpsusersortList, show));
                        sb.Append("],detail:");
                        // Same detail shape as SearchSortsByIdKey, except the equipment name is
                        // written as user_type and there is no expire_date.
                        sb.Append("{user_id:\"" + row.user.Id.ToString() + "\",imei:\"" + (show ? JsEncode(row.user.macid) : "IMEI") + "\",user_name:\"" + (show ? JsEncode(row.user.fullName) : "******") + "\",phone_num:\"" + JsEncode(row.user.sim) + "\",use_time:\"" + row.user.AddTime.ToShortDateString() + "\",car_num:\"" + (show ? JsEncode(row.user.platenumber) : "******") + "\",user_type:\"" + JsEncode(ne.macname) + "\",remarks:\"" + JsEncode(row.user.remark) + "\"}},");
                    }

                    sb.Remove(sb.Length - 1, show4).Append("]");
                }
                else
                {
                    // No joined rows give "[]".
                    sb.Append("]");
                }
               
            }
            catch (Exception e)
            {
                 Logger.Error( e.Message, e);
                sb.Append("]");
            }

            return sb;
        }
        /// <summary>
        /// Walks from sortid up through ParentID for at most 20 levels, appending each node
        /// child-first, and stops after the node whose parent is school_id. Example: a device in C,
        /// with C under B and B under school S, gives {C},{B}.
        /// </summary>
        private StringBuilder GetSortsBynae( Guid school_id,Guid sortid,List<GpsUserSort> gpsusersortList,bool show)
        {
            
            StringBuilder sb = new StringBuilder();

            Guid sortids = sortid;
            int show5 = 0;
            int i = 0;
            GpsUserSort row0;
            try
            {
                while (i < 20)
                {
                    i++;

                    // First throws when the id is not in the list, for example once the walk
                    // passes school_id itself. The catch logs it and keeps the nodes already
                    // appended.
                    row0 = gpsusersortList.Where(p => p.Id == sortids).First();
                    if (row0 != null)
                    {
                        show5 = 1;
                        sb.Append("{id:\"" + row0.Id.ToString() + "\",name:\"" + (show ? JsEncode(row0.deptname) : "******") + "\",contact:\"" + (show ? JsEncode(row0.contact) : "******") + "\",phone:\"" + JsEncode(row0.tel) + "\",login_name:\"" + (show ? JsEncode(row0.username) : "******") + "\",pid:\"" + row0.ParentID.ToString() + "\"},");
                        if (school_id.Equals(row0.ParentID))
                        {
                            //如果节点是当前用户，退出
                            break;
                        }
                        else
                        {
                            sortids = row0.ParentID;
                        }
                    }
                    else
                    {
                        //first为null， 退出
                        sb.Append("{}");
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error( e.Message, e);
            } 

            // show5 is 1 once any node is appended, so exactly the trailing comma is removed; when
            // nothing was appended, nothing is removed.
            StringBuilder sb2 = sb.Remove(sb.Length - show5, show5);
            return sb2;
        }
        private static string JsEncode(string s)
        {
            if (s == null) return "";
            StringBuilder b = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '"' || c == '\'') b.Append('\\').Append(c);
                else if (c < ' ' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029') b.Append("\\u").Append(((int)c).ToString("x4"));
                else b.Append(c);
            }
            return b.ToString();
        }
    }

}
