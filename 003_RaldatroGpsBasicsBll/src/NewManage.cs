/*
 * Stores a point of interest for a customer after converting the given coordinates through
 * Revision.MarsToLatLong, then commits it at once.
 */
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsModel.GpsPOIList;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll
{
    public class NewManage
    {
        public int SetPOI(double lat, double lng, string mapType, System.Guid custid, string remark, string poiName, string stationType, string language)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //最后都要转换的到国内坐标
            var gpsPOIListRepository = repositoryFactory.CreateGpsPOIList();
            // Longitude goes first to match Revision's parameter order. An empty mapType leaves
            // the coordinates unchanged.
            PointD p = Revision.MarsToLatLong( lng, lat, mapType, language);
            lat = p.Latitude;
            lng = p.Longitude;

            GpsPOIList ni = new GpsPOIList();
            ni.UserId = custid;

            ni.POIName = poiName;
            // stationType must be an integer string, or int.Parse throws before anything is saved.
            ni.POIType = int.Parse(stationType);
            ni.Lat = lat;
            ni.Lng = lng;
            ni.Remark = remark;
            ni.Addtime = System.DateTime.UtcNow;
            gpsPOIListRepository.Insert(ni);
            return repositoryFactory.GetUnitOfWork().Commit();
        }
    }
}
