/*
 * Returns one page of a user's fences as JSON-like text, newest first, filtered by a name
 * substring and a fence type, where "" and 0 each mean no filter. Each fence's polygon points and
 * bounding-box corners are converted through Revision.LatLongToMars for the map type, and the
 * total count is stored in a protected property.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.XMLSystem;
using Raldatro;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.LocationService.Infrastructure;
using System.Text;
using Raldatro.GpsModel.Enclosure;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 获取围栏列表Bll
    /// </summary>
    public class getFenceListBll
    {
        /// <summary>
        /// Set on each Get call to the matching row count, not the page size; being protected, only
        /// subclasses can read it.
        /// </summary>
        protected int total { get; set; }
        /// <summary>
        /// 获取围栏列表
        /// </summary>
        public string Get(int ppage, int currentPage, string fenceName, int fenceType, string mapType, System.Guid sortid, string language)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsenclosureString = repositoryFactory.CreateGpsEnclosure();
            System.Linq.Expressions.Expression<System.Func<GpsEnclosure, bool>> exp;

            // The four branches cover every combination of name filter and type filter, and each
            // one restricts the rows to sortid.
            if (fenceType != 0 && fenceName != "")
            {
                exp = row => row.FenceName.Contains(fenceName) && row.DeType == fenceType && row.UserId == sortid;
            }
            else if (fenceType == 0 && fenceName == "")
            {
                exp = row => row.UserId == sortid;
            }
            else if (fenceType == 0 && fenceName != "")
            {
                exp = row => row.FenceName.Contains(fenceName) && row.UserId == sortid;
            }
            else
            {
                exp = row => row.DeType == fenceType && row.UserId == sortid;
            }

            StringBuilder sb = new StringBuilder();

            int _total = 0;
            // Size sets the page size, currentPage selects the page, and GetResult fills _total
            // through ref with the count of all matching rows.
            IList<GpsEnclosure> list = gpsenclosureString.Page().Where(exp).OrderByDescending(row => row.Addtime).Size(ppage).GetResult(ref _total, currentPage);
            int isFirst = 0;
            total = _total;
            // The envelope keys are unquoted; quotes and backslashes in fence names are escaped
            // before they are written into the JSON text.
            sb.Append("{total:\"" + total.ToString() + "\",rows:[");
            foreach (var row in list)
            {
                // PolygonParam holds alternating longitude,latitude values that are converted in
                // place. An odd number of values makes myparam[i + 1] throw.
                string[] myparam = row.PolygonParam.Split(',');
                var dblist = new List<double>();
                for (var i = 0; i < myparam.Length; i += 2)
                {
                    var xy = Revision.LatLongToMars(double.Parse(myparam[i]), double.Parse(myparam[i + 1]), mapType, language);
                    myparam[i] = xy.Longitude.ToString();
                    myparam[i + 1] = xy.Latitude.ToString();
                }
                var NorthEast = Revision.LatLongToMars(row.MaxLon, row.MaxLat, mapType, language);
                var SouthWest = Revision.LatLongToMars(row.MinLon, row.MinLat, mapType, language);
                // fenceType is always written empty. NorthEast and SouthWest are written latitude
                // first, unlike param, which stays longitude first.
                sb.Append("{" + "\"id"
                                           + "\":\"" + row.Id.ToString()
                                            + "\",\"fenceName"
                                            + "\":\"" + (row.FenceName ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"")
                                            + "\",\"fenceType"
                                            + "\":\"" + ""
                                            + "\",\"param"
                                            + "\":\"" + string.Join(",", myparam)
                                            + "\",\"deType"
                                            + "\":\"" + row.DeType.ToString()
                                            + "\",\"defenceStatus"
                                            + "\":\"" + ((int)row.DefenceStatus).ToString()
                                            + "\",\"NorthEast"
                                            + "\":\"" + NorthEast.Latitude + "," + NorthEast.Longitude //火星地图。
                                            + "\",\"SouthWest"
                                            + "\":\"" + SouthWest.Latitude + "," + SouthWest.Longitude//火星地图。
                                           + "\"},");
                isFirst = 1;
            }
            // isFirst is used as a length: the trailing comma is removed only when at least one
            // row was written, so an empty page gives {total:"0",rows:[]}.
            sb.Remove(sb.Length - 1, isFirst).Append("]}");
            string resultSign = sb.ToString();
            return resultSign;
        }

    }
}
