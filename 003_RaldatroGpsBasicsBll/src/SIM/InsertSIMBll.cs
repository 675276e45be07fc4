/*
 * Bulk-registers SIM cards from a text block of "ICCID,SIM" lines. InsertSIM parses the text with
 * GetICCIDAndSIM and looks up which ICCIDs are already stored. It inserts only the new ones,
 * filling shared fields from the dto, and commits once. EventNotice then publishes an AddSimEvent
 * listing the inserted cards. ICCIDs already stored are reported in the result's interance list,
 * and any exception, including a parse failure, is logged and returns a bare result with success
 * false.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Events.Datas.Sims;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using SimType = Raldatro.GpsModel.SIM.SimType;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Raldatro.Framework.ToolKit.Event;

namespace Raldatro.GpsBasicsBll.SIM
{
    public class InsertSIMBll
    {
        public InsertSIMResultDto InsertSIM(string data, InsertSIMDto dto)
        {
            InsertSIMResultDto result = new InsertSIMResultDto();
            try
            {
                // success is set up front; every failure path below returns a fresh result instead
                // of clearing this flag.
                result.success = true;
                var fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var simRepository = fatory.CreateSIM();

                var mapper = new Framework.Data.DataMapper();

                // Keys are ICCIDs and values SIM numbers; an ICCID repeated in the input keeps its
                // last SIM number and is handled once.
                Dictionary<string, string> dict = GetICCIDAndSIM(data);
                //去重复的ICCID
                if (dict.Count == 0)
                {
                    // Empty or line-break-only input gives no pairs, so nothing is queried,
                    // inserted or published.
                    return new InsertSIMResultDto { success = false };
                }
                // One query fetches all stored records for the submitted ICCIDs, so existence is
                // checked in memory inside the loop.
                var sims = simRepository.Query().Where(o => dict.Keys.Contains(o.ICCID)).ToList();

                Dictionary<string, SIMInfo> simDict = new Dictionary<string, SIMInfo>();
                foreach (var s in sims)
                {
                    simDict[s.ICCID] = s;
                }

                Dictionary<string, AddSimItem> list = new Dictionary<string, Events.Datas.Sims.AddSimItem>();
                int num = 0;

                foreach (var kv in dict)
                {
                    if (simDict.ContainsKey(kv.Key))
                    {
                        result.interance.Add(new ICCIDDto { ICCID = kv.Key });
                        continue;
                    }
                    SIMInfo simInfo = new SIMInfo();
                    // The dto is copied first; the per-card and converted fields below then
                    // overwrite whatever the copy set.
                    mapper.Copy(dto, simInfo);

                    simInfo.SimCard = kv.Value;
                    simInfo.ICCID = kv.Key;
                    // Only "0" maps to Normal; any other string, including null, maps to UBlox.
                    simInfo.SimType = dto.SimType == "0" ? SimType.Normal : SimType.UBlox;
                    simInfo.InitalFace = (decimal)dto.InitalFace;
                    simRepository.Insert(simInfo);

                    result.result.Add(new ICCIDDto { ICCID = kv.Key });
                    num++;

                    list[kv.Key] = new Events.Datas.Sims.AddSimItem { ICCID = kv.Key, SimId = kv.Value };
                }

                result.num = num;

                // Inserts are persisted only by this single commit, and the event is published
                // only if the commit does not throw.
                fatory.GetUnitOfWork().Commit();

                // Published even when every ICCID already existed, in which case the dictionary is
                // empty.
                this.EventNotice(dto.SortId, list);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
                return new InsertSIMResultDto { success = false };
            }

            return result;
        }

        private void EventNotice(Guid userid, Dictionary<string, Events.Datas.Sims.AddSimItem> sims)
        {
            AddSimEvent addSimEvent = new AddSimEvent();
            addSimEvent.EventTime = DateTime.UtcNow;
            addSimEvent.SortId = userid;
            addSimEvent.Datas = sims;
            EventBus.Instance.Publish<AddSimEvent>(addSimEvent);
        }

        private Dictionary<string, string> GetICCIDAndSIM(string data)
        {
            Dictionary<string, string> Dic = new Dictionary<string, string>();
            // Both \r and \n split lines and empty entries are dropped, so "A,1\r\nB,2" gives
            // "A,1" and "B,2" whatever the line ending.
            string[] data2 = data.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string ds in data2)
            {
                string[] value = ds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Only the first two comma fields are used; a line with fewer than two non-empty
                // fields throws here, which InsertSIM catches and reports as success false.
                Dic[value[0]] = value[1];
            }
            return Dic;
        }
    }
}
