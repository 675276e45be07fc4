/*
 * Moves SIM cards into another user group (sort). MoveSIM deduplicates the ICCIDs and checks that
 * the caller owns or is a parent of the target group. It then loads the matching SIMs and their
 * current groups and reassigns each SIM whose current group the caller also controls. Cards
 * already in the target, or whose group is not found, go to interance; moved cards go to result.
 * After one commit, EventNotice publishes a MoveSimEvent keyed by ICCID. Codes: 609 no rights on
 * target, 500 nothing matched or an exception, 200 success.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Sims;
using Raldatro.GpsModel;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.SIM
{
    public class MoveSIMBll
    {
        public MoveSIMDto MoveSIM(string[] ICCIDs, Guid targetId, Guid loginId)
        {
            try
            {
                IRepositoryFactory fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = fatory.CreateSIM();

                // Duplicate ICCIDs in the input are collapsed so each card is considered once.
                HashSet<string> iccidHash = new HashSet<string>();
                foreach (string i in ICCIDs)
                {
                    if (iccidHash.Contains(i))
                    {
                        continue;
                    }
                    else
                    {
                        iccidHash.Add(i);
                    }
                }

                var sortRepository = fatory.CreateGpsUserSort();
                var targetGpsUserSort = sortRepository.Load(targetId);
                // Rights on the target are checked before any SIM is read or changed.
                if (!targetGpsUserSort.IsOwnOrParentId(loginId))
                {
                    return new MoveSIMDto { Errorcod = 609, success = false };
                }

                var sims = repository.Query().Where(o => iccidHash.Contains(o.ICCID)).ToList();
                // ICCIDs that match no record are left out of both lists; 500 is returned only
                // when none match.
                if (sims.Count == 0)
                {
                    return new MoveSIMDto { Errorcod = 500, success = false };
                }
                Dictionary<string, SIMInfo> simDic = new Dictionary<string, SIMInfo>();
                // Distinct current groups are gathered so they load in a single call.
                HashSet<Guid> hashs = new HashSet<Guid>();

                foreach (var sim in sims)
                {
                    simDic[sim.ICCID] = sim;

                    if (hashs.Contains(sim.SortId)) continue;

                    hashs.Add(sim.SortId);
                }
                var sorts = sortRepository.Load(hashs.ToArray());
                Dictionary<Guid, GpsUserSort> gpsSortDic = new Dictionary<Guid, GpsUserSort>();

                foreach (var s in sorts) gpsSortDic[s.Id] = s;

                Dictionary<string, MoveSimItem> simItems = new Dictionary<string, MoveSimItem>();

                var dto = new MoveSIMDto();

                foreach (var kv in simDic)
                {
                    GpsUserSort g;
                    if (!gpsSortDic.TryGetValue(kv.Value.SortId, out g))
                    {
                        dto.interance.Add(new ICCIDDto { ICCID = kv.Value.ICCID });
                        continue;
                    }
                    if (kv.Value.SortId == targetId)
                    {
                        dto.interance.Add(new ICCIDDto { ICCID = kv.Value.ICCID });
                        continue;
                    }
                    // SIMs in a group the caller does not control are skipped and appear in
                    // neither result nor interance.
                    if (g.IsOwnOrParentId(loginId))
                    {
                        dto.result.Add(new ICCIDDto { ICCID = kv.Value.ICCID });
                        kv.Value.SortId = targetId;

                        repository.Update(kv.Value);
                        // SortId was just overwritten, so the source group is taken from g.Id.
                        simItems[kv.Value.ICCID] = new MoveSimItem { SimId = kv.Value.SimCard, SourceId = g.Id };
                    }
                }

                // Updates persist here; the event and success fields follow only if this does not
                // throw.
                fatory.GetUnitOfWork().Commit();
                EventNotice(targetId, simItems);

                dto.success = true;
                dto.Errorcod = 200;
                // Counts moved cards only: 3 found SIMs, one already in the target and one in an
                // uncontrolled group, give num 1.
                dto.num = dto.result.Count;

                return dto;
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex.ToString());
                return new MoveSIMDto { Errorcod = 500, success = false };
            }
        }

        private void EventNotice(Guid targetId, Dictionary<string, Events.Datas.Sims.MoveSimItem> moveItems)
        {
            MoveSimEvent moveEvent = new MoveSimEvent();
            moveEvent.MoveToId = targetId;
            moveEvent.Datas = moveItems;
            EventBus.Instance.Publish<MoveSimEvent>(moveEvent);
        }
    }
}
