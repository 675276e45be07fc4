/*
 * Reads and creates each device's push configuration, keyed by macid. LoadOrAdd writes a default
 * record and commits it when none is stored. The LoadOrDefault overloads return an unsaved default
 * object instead. ModifyPushTel builds on LoadOrAdd, so a device that had no record gets one
 * before its phone number is set.
 */
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// GPS用户推送配置表 业务类
    /// </summary>
    public class GpsUserPushConfigBll
    {
        /// <summary>
        /// 根据MACID加载配置,如果不存在则添加并返回
        /// </summary>
        /// <param name="macid">MACID</param>
        /// <returns>实体对象</returns>
        public GpsUserPushConfig LoadOrAdd(string macid)
        {
            // An empty or null macid returns null, and nothing is written.
            if (string.IsNullOrEmpty(macid))
                return null;

            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsUserPushConfig();
            var model = rep.Load(macid);
            if (model == null)
            {
                model = new GpsUserPushConfig { Macid = macid };
                // The new default record is committed right away, separate from any later update
                // by the caller.
                rep.Insert(model);
                repFac.GetUnitOfWork().Commit();
            }
            return model;
        }

        /// <summary>
        /// 根据MACID加载配置,如果不存在则返回默认值
        /// </summary>
        /// <param name="macid">MACID</param>
        /// <returns>实体对象</returns>
        public GpsUserPushConfig LoadOrDefault(string macid)
        {
            if (string.IsNullOrEmpty(macid))
                return null;
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsUserPushConfig();
            var model = rep.Load(macid);
            // The default is not saved, so a later Load still finds nothing for this macid.
            return model ?? new GpsUserPushConfig { Macid = macid };
        }

        /// <summary>
        /// 根据MACID加载配置,如果不存在则返回默认值
        /// </summary>
        /// <param name="macids">MACID</param>
        /// <returns>实体对象</returns>
        public List<GpsUserPushConfig> LoadOrDefault(string[] macids)
        {
            if (macids.Length == 0)
                return new List<GpsUserPushConfig>();
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // The loaded list is matched to the input by position: entry i is treated as belonging
            // to macids[i], and each null there is replaced by a default.
            var dicModels = repFac.CreateGpsUserPushConfig().Load(macids).ToList();
            for (int i = 0; i < macids.Length; i++)
            {
                if (dicModels[i] == null)
                {
                    dicModels[i] = new GpsUserPushConfig { Macid = macids[i] };
                }
            }
            return dicModels;
        }

        /// <summary>
        /// 修改推送的手机号
        /// </summary>
        /// <param name="macid">MACID</param>
        /// <param name="pushtel">推送的手机号</param>
        /// <returns></returns>
        public int ModifyPushTel(string macid, string pushtel)
        {
            var repFac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repFac.CreateGpsUserPushConfig();

            // For a new device, LoadOrAdd has already committed an insert, so this method makes
            // two commits. Its return value is only the count from the second one.
            var model = this.LoadOrAdd(macid);
            model.PushTel = pushtel;
            rep.Update(model);
            return repFac.GetUnitOfWork().Commit();
        }
    }
}
