/*
 * Sets one time zone on many devices: the SIM ids are walked in batches of at most 100, each
 * batch's device records are loaded through GpsEquipmentBll, given the parsed zone and queued as
 * updates, and one commit at the end saves every batch together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.SwitchUtils;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 批量设置时区
    /// </summary>
    public class SetTimeZoneBll
    {
        /// <summary>
        /// 批量设置时区
        /// </summary>
        /// <param name="sim_idAry"></param>
        /// <param name="timeZones"></param>
        /// <returns></returns>
        public List<string> SellBatchTimeZones(string[] sim_idAry, string timeZones)
        {
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //设备信息
            var equipmentRepository = _repositoryFactory.CreateGpsEquipment();
            var gpsEquipmentBll = new GpsEquipmentBll();

            int skipNum = 0;
            int loadNum = 100;
            int onceNum = 100;
            //不大于onceNum需要分批次数
            int barchNum = sim_idAry.Length / loadNum + (sim_idAry.Length % loadNum > 0 ? 1 : 0);
            string[] sim_idArrItem = new string[onceNum];
            //分批更新
            for (int i = 0; i < barchNum; i++)
            {
                // Shrinks the last batch to what is left, so for 250 ids the passes take 100, 100,
                // then 50.
                if (loadNum >= sim_idAry.Length - skipNum) loadNum = sim_idAry.Length - skipNum;

                sim_idArrItem = sim_idAry.SplitArray(skipNum, (int)loadNum);
                //加载已有时区
                var list = gpsEquipmentBll.LoadOrDefault(sim_idArrItem);

                //遍历更新时区
                foreach (var item in list)
                {
                    // Int32.Parse runs for each record, so a non-numeric zone throws on the first
                    // device found, before anything is committed.
                    item.timeZone = Int32.Parse(timeZones);
                    equipmentRepository.Update(item);
                }
                skipNum += loadNum;
            }
            //保存
            if (_repositoryFactory.GetUnitOfWork().Commit() > 0)
            {
                // On success the caller gets back every requested id, including ids for which no
                // record was loaded; otherwise the result is an empty list.
                return sim_idAry.ToList();
            }
            else
            {
                return new List<string>();
            }
        }
    }
}
