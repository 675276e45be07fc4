/*
 * Sends map-picked coordinates to a device as an SD command. Both methods convert the incoming
 * point with Revision.MarsToLatLong using mapType and language. They then send "lat,lon" through
 * CommandSend, stamped with the current UTC time. SendPosition also stores the converted point on
 * a PickSomebodyUpShare record and returns the commit result. SendNavigationPosition sends
 * straight to the given macid.
 */
using Raldatro.FastTransaction.Communication.Data;
using Raldatro.FastTransaction.Data;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.GpsModel;
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.ToolKit.GpsRepair;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    /// <summary>
    /// 微信地图选点下发指令
    /// </summary>
    public class SendPositionBll
    {
        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="shardId"></param>
        /// <param name="lat"></param>
        /// <param name="lon"></param>
        /// <returns></returns>
        public Boolean SendPosition(Guid shardId, double lat, double lon,string mapType,string language)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreatePickSomebodyUpShare();
            var entity = repository.Query().FirstOrDefault(c => c.Id == shardId);
            // Longitude comes before latitude in the conversion call, while the command payload
            // puts latitude first.
            PointD point=Revision.MarsToLatLong(lon,lat,mapType,language);
            entity.Lon = point.Longitude;
            entity.Lat = point.Latitude;
            repository.Update(entity);
            var returnData = new CommandReturnData();
            var sendToServer = new CommandSend();
            returnData = sendToServer.SendData(entity.Macid, DateTime.UtcNow, Raldatro.EquipmentCommand.CommandTypeEnum.SD, string.Format("{0},{1}", entity.Lat, entity.Lon));
            // The commit runs after the command is sent, so the result shows only whether the
            // commit affected any rows, not whether the send succeeded.
            if (repositoryFactory.GetUnitOfWork().Commit() > 0) return true;
            else return false;
        }
        /// <summary>
        /// 微信导航 地图选点坐标下发
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="lat"></param>
        /// <param name="lon"></param>
        /// <returns></returns>
        public Boolean SendNavigationPosition(string macid, double lat, double lon, string mapType, string language)
        {
            PointD point = Revision.MarsToLatLong(lon, lat, mapType, language);
            var returnData = new CommandReturnData();
            var sendToServer = new CommandSend();
            returnData = sendToServer.SendData(macid, DateTime.UtcNow, Raldatro.EquipmentCommand.CommandTypeEnum.SD, string.Format("{0},{1}", point.Latitude, point.Longitude));
            return true;
        }
    }
}
