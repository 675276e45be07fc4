/*
 * Stores and reports one circular geofence per user's device, and saves the device's alarm phone
 * number. Each public method gets a repository factory from the service locator, loads the user by
 * id, and uses the user's macid to reach that device's fence binding or push settings. Coordinates
 * are converted from the caller's map system, chosen by mapType and language, to stored
 * latitude/longitude on save, and back again on read. Every write is an Update followed by a
 * unit-of-work Commit, and the commit count decides whether a success or failure text is returned.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Text;

namespace Raldatro.GpsBasicsBll
{
    public class FenceInfoManage
    {

        /// <summary>
        /// 根据保存圆形围栏
        /// 修改关联器的圆形区域
        /// </summary>
        public StringBuilder saveCircleFenceInfo(double lat, double lng, double radius, Guid user_id,string mapType,string language)
        {
            StringBuilder sb = new StringBuilder();
            var iRepoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = iRepoFactory.CreateGpsUser();
            var gpsEquipmentFenceBindingRepository= iRepoFactory.CreateGpsEquipmentFenceBinding();
            var gpsUser = gpsUserRepository.Load(user_id);
            // Longitude is passed before latitude, the same order the read path uses when
            // converting back.
            Framework.ToolKit.GpsRepair.PointD point = Revision.MarsToLatLong(lng, lat, mapType, language);
            // LoadOrAdd means a device with no binding still gets one; the new circle fully
            // replaces any earlier circle and is enabled at once through Status.
            var gpsEquipmentFenceBinding = new GpsEquipmentFenceBindingBll().LoadOrAdd(gpsUser.macid);
            gpsEquipmentFenceBinding.Circle = new Circular()
            {
                Lat = point.Latitude,
                Lng = point.Longitude,
                Radius=radius,
                Status=true
            };
            gpsEquipmentFenceBindingRepository.Update(gpsEquipmentFenceBinding);
            // A commit count of 0 means nothing was written, so the caller gets success:false
            // rather than the id.
            if (iRepoFactory.GetUnitOfWork().Commit() > 0)
            {
                // The reply echoes the user's Guid, whereas the read method reports the user's
                // SortID.
                sb.Append("{success:true,id:\"" + user_id.ToString() + "\"}");
            }
            else
            {
                sb.Append("{success:false}");
            }
            return sb;
        }

        /// <summary>
        /// 获取围栏信息
        /// </summary>
        public StringBuilder getuserByIDFenceInfo(Guid user_id, string mapType, string language)
        {
            var iRepoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = iRepoFactory.CreateGpsUser();
            var gpsEquipmentFenceBindingRepository = iRepoFactory.CreateGpsEquipmentFenceBinding();
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                var gpsUser = gpsUserRepository.Load(user_id);
                // A plain Load is used here rather than LoadOrAdd, so reading never creates a
                // binding; a missing binding or a binding without a circle both produce
                // success:false.
                var gpsEquipmentFenceBinding= gpsEquipmentFenceBindingRepository.Load(gpsUser.macid);
                if (gpsEquipmentFenceBinding!=null)
                {
                    if (gpsEquipmentFenceBinding.Circle!=null)
                    {
                        Framework.ToolKit.GpsRepair.PointD point = Revision.LatLongToMars(gpsEquipmentFenceBinding.Circle.Lng, gpsEquipmentFenceBinding.Circle.Lat, mapType, language);
                        // The record always uses shape_type 2 and alarm_type 0 with an empty
                        // phone_num, and ID and user_id both carry SortID. shape_param joins
                        // converted latitude, longitude and radius with commas, e.g.
                        // "22.5,113.9,500". validate_flag is 1 when the circle is enabled,
                        // otherwise 0.
                        stringBuilder.Append("{success:true,records:[{ID:\"" + gpsUser.SortID.ToString() + "\",user_id:\"" + gpsUser.SortID.ToString() + "\",shape_type:\"2\",shape_param:\"" + point.Latitude.ToString() +
                            "," + point.Longitude.ToString() + "," + gpsEquipmentFenceBinding.Circle.Radius.ToString() + "\",alarm_type:\"0\",remark:\"" + EscapeJsString(gpsUser.remark) +
                            "\",validate_flag:\"" + (gpsEquipmentFenceBinding.Circle.Status ? 1 : 0).ToString() +
                            "\",create_time:\"" + gpsEquipmentFenceBinding.Circle.AddTime.GetTime().ToString() + "\",phone_num:\"\"}]}");
                    }
                    else
                    {
                        stringBuilder.Append("{success:false}");
                    }
                }
                else
                {
                    stringBuilder.Append("{success:false}");
                }

            }
            catch (Exception)
            {
                // Any exception while loading or formatting gives the same reply as having no
                // fence, so callers cannot tell the two cases apart.
                stringBuilder.Append("{success:false}");
            }
            return stringBuilder;
        }

        private static string EscapeJsString(string value)
        {
            // Null or empty input comes back unchanged; a null remark then adds nothing when
            // concatenated into the reply.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': escaped.Append("\\\\"); break;
                    case '"': escaped.Append("\\\""); break;
                    case '\n': escaped.Append("\\n"); break;
                    case '\r': escaped.Append("\\r"); break;
                    case '\t': escaped.Append("\\t"); break;
                    default:
                        if (c < 0x20 || c == '\'' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                        {
                            escaped.Append("\\u").Append(((int)c).ToString("x4"));
                        }
                        else
                        {
                            escaped.Append(c);
                        }
                        break;
                }
            }
            return escaped.ToString();
        }

        /// <summary>
        /// 启用报警
        /// </summary>
        public StringBuilder switchFence(Guid user_id,int validate_flag)
        {
            var iRepoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = iRepoFactory.CreateGpsUser();
            var gpsEquipmentFenceBindingRepository = iRepoFactory.CreateGpsEquipmentFenceBinding();
            StringBuilder stringBuilder = new StringBuilder();

            var gpsUser = gpsUserRepository.Load(user_id);
            var gpsEquipmentFenceBinding = new GpsEquipmentFenceBindingBll().LoadOrAdd(gpsUser.macid);
            // When no circle exists there is nothing to switch, so the method returns before any
            // Update or Commit.
            if (gpsEquipmentFenceBinding.Circle == null)
            {
                stringBuilder.Append("{success:false}");
                return stringBuilder;
            }
            // Only a flag of exactly 1 enables the fence; 0, 2 or any other value disables it.
            gpsEquipmentFenceBinding.Circle.Status = validate_flag == 1 ? true : false;

            gpsEquipmentFenceBindingRepository.Update(gpsEquipmentFenceBinding);
            if (iRepoFactory.GetUnitOfWork().Commit() > 0)
            {
                stringBuilder.Append("{success:true}");
            }
            else
            {
                stringBuilder.Append("{success:false}");
            }
            return stringBuilder;
        }
        /// <summary>
        /// 保存报警电话号码
        /// </summary>
        public int saveAlarmPhoneNum(string phone_num,Guid user_id)
        {
            var iRepoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = iRepoFactory.CreateGpsUser();
            var gpsUserPushConfigRepository = iRepoFactory.CreateGpsUserPushConfig();
            var gpsUser = gpsUserRepository.Load(user_id);
            // LoadOrAdd creates the push settings when the device has none yet; the returned
            // commit count is 0 when nothing was saved.
            var gpsUserPushConfig = new Raldatro.GpsBasicsBll.UserInfo.GpsUserPushConfigBll().LoadOrAdd(gpsUser.macid);
            // The phone number is stored exactly as given and overwrites the previous one.
            gpsUserPushConfig.DefencePhone = phone_num;
            gpsUserPushConfigRepository.Update(gpsUserPushConfig);
            return iRepoFactory.GetUnitOfWork().Commit();
        }
    }
}
