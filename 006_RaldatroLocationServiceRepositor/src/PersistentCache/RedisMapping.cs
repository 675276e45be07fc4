/*
 * Declares eight RedisContext mappings whose constructors only call Add with a key selector,
 * setting no index or table name. Five types are keyed by Macid, four WeChat types by application
 * id, VerifyMessage by TelNumber and the fence binding by Id. The key chosen decides what a stored
 * entry is grouped under, so changing a selector changes which records share a key.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Cmd;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.GpsModel.WeiXin;

namespace Raldatro.LocationService.Repositories.PersistentCache
{
    class VerifyMessageMapping : RedisContext
    {
        public VerifyMessageMapping()
        {
            // Keyed by TelNumber, so records for the same phone number share one key.
            this.Add<VerifyMessage, string>(c => c.TelNumber);
        }
    }

    /// <summary>
    /// 微信信息
    /// </summary>
    public class WeChatTokenMapping : RedisContext
    {
        public WeChatTokenMapping()
        {
            // All four WeChat types are keyed by application id, one key per app for each type;
            // PushApplicationTemplate reads its Appid property, spelled differently from the other
            // three.
            this.Add<AccessTokenInfo, string>(row => row.AppId);
            
            this.Add<UserPosition, string>(row => row.AppId);

            this.Add<WebConfigTicket, string>(row => row.AppId);

            this.Add<PushApplicationTemplate, string>(row=> row.Appid);
        }
    }
    /// <summary> 
    /// 设备报警状态表
    /// </summary>
    class CarHardWareStateMapping : RedisContext
    {
        public CarHardWareStateMapping()
        {
            this.Add<CarHardWareState, string>(row => row.Macid);
        }
    }
    /// <summary>
    /// 远程指令队列
    /// </summary>
    public class EuipmentCmdQueueMapping : RedisContext
    {
        public EuipmentCmdQueueMapping()
        {
            //长数据远程指令队列
            this.Add<EquipmentCmdQueue, string>(row => row.Macid);
        }
    }
    /// <summary>
    /// 设备与围栏绑定表
    /// </summary>
    class GpsEquipmentFenceBinding : RedisContext
    {
        /// <summary>
        /// Inside this class the simple name GpsEquipmentFenceBinding would resolve to the mapping
        /// class itself, so the model type below is written with its full namespace.
        /// </summary>
        public GpsEquipmentFenceBinding()
        {
            //设备和围栏手动触发
            this.Add<Raldatro.GpsModel.Enclosure.GpsEquipmentFenceBinding, string>(row => row.Id);
        }
    }
    /// <summary>
    /// 设备状态表
    /// </summary>
    class GpsEquipmentMapping : RedisContext
    {
        public GpsEquipmentMapping()
        {
            //设备在线状态临时表
            this.Add<GpsEquipment, string>(row => row.Macid);
        }
    }
    /// <summary>
    /// 终端状态
    /// </summary>
    class GpsStatusMapping : RedisContext
    {
        public GpsStatusMapping()
        {
            this.Add<GpsStatus, string>(row => row.Macid);
        }
    }
    /// <summary>
    /// 用户推送配置表
    /// </summary>
    class GpsUserPushConfigMapping : RedisContext
    {
        public GpsUserPushConfigMapping()
        {
            this.Add<GpsUserPushConfig, string>(row => row.Macid);
        }
    }
}
