/*
 * Keeps MortgagePoint in step with pledge and sort events. Adding a pledge calls Set with the sort
 * id and pledge id. Deleting a pledge calls Remove with that same pair. Deleting a whole sort
 * calls Remove with only the sort's Id.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Events.Datas.TwoCharge;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsModel;
using Raldatro.Framework.ToolKit.Event;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    public class GpsPledgeHandleEvent : IEventHandler<AddGpsPledgeEvent>, IEventHandler<DeleteGpsPledgeEvent>, IEventHandler<DeleteGpsUserSortEvent>
    {
        /// <summary>
        /// DeleteGpsUserSortEvent is handled by other classes as well. This one only passes the
        /// sort's Id to MortgagePoint.Remove.
        /// </summary>
        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            new MortgagePoint().Remove(eventData.Id);
        }

        public void HandleEvent(DeleteGpsPledgeEvent eventData)
        {
            new MortgagePoint().Remove(eventData.SortId, eventData.GpsPledgeId);
        }

        public void HandleEvent(AddGpsPledgeEvent eventData)
        {
            new MortgagePoint().Set(eventData.SortId, eventData.GpsPledgeId);
        }
    }
}
