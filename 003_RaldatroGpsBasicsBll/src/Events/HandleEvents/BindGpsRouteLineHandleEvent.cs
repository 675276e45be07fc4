/*
 * Keeps route-line bindings and each device's server config in step when a route is bound, unbound
 * or deleted. Every handler works on two stores from the same repository factory:
 * GpsCarBindRouteLine records linking a MacId to a RouteId, and the GpsUserServerConfig whose
 * RouteList holds route ids for that device, fetched through GpsUserServerConfigBll.LoadOrAdd.
 * Changes to both are queued through repository calls and written by a single unit-of-work commit
 * at the end of each handler.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Route;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Repositories;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Infrastructure;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using RaldatroKit.Threading;
using System;
using System.Linq;
using System.Collections.Generic;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    public class BindGpsRouteLineHandleEvent : IEventHandler<BindGpsRouteLine>,
                                               IEventHandler<UnBindGpsRouteLine>,
                                               IEventHandler<DeleteGpsRouteLine>
    {
        public void HandleEvent(DeleteGpsRouteLine eventData)
        {
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsRouteLine, Guid> repRoute = repFactory.CreateGpsRouteLine();
            IRepository<GpsCarBindRouteLine, Guid> repbind = repFactory.CreateGpsCarBindRoute();
            IRepositoryLoad<GpsUserServerConfig, string> repService = repFactory.CreateGpsUserServerConfig();
            GpsRouteLine route = repRoute.Query().Where(o => o.Id == eventData.GpsRouteId).FirstOrDefault();
            List<GpsCarBindRouteLine> bindlist = repbind.Query().Where(o => o.RouteId == eventData.GpsRouteId).ToList();
            // Each binding's device config loses the route id and the binding itself is removed;
            // the route record is deleted only after the loop, and all of it lands in the one
            // commit below.
            foreach (var item in bindlist)
            {
                GpsUserServerConfig conservice = new GpsUserServerConfigBll().LoadOrAdd(item.MacId);
                conservice.RouteList.Remove(eventData.GpsRouteId);
                repService.Update(conservice);
                repbind.Delete(item);
            }
            repRoute.Delete(route);
            repFactory.GetUnitOfWork().Commit();
        }
        public void HandleEvent(BindGpsRouteLine eventData)
        {
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsCarBindRouteLine, Guid> repbind = repFactory.CreateGpsCarBindRoute();
            IRepositoryLoad<GpsUserServerConfig, string> repService = repFactory.CreateGpsUserServerConfig();
            GpsCarBindRouteLine bindRouteLine = new GpsCarBindRouteLine();
            bindRouteLine.MacId = eventData.Macid;
            bindRouteLine.RouteId = eventData.GpsRouteId;
            // RouteList is a HashSet, so binding the same route twice leaves a single id in the
            // config's set.
            repbind.Insert(bindRouteLine);

            GpsUserServerConfig conservice = new GpsUserServerConfigBll().LoadOrAdd(eventData.Macid);
            HashSet<Guid> routelist = conservice.RouteList;
            routelist.Add(eventData.GpsRouteId);
            conservice.RouteList = routelist;
            repService.Update(conservice);
            repFactory.GetUnitOfWork().Commit();
        }

        public void HandleEvent(UnBindGpsRouteLine eventData)
        {
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsCarBindRouteLine, Guid> repbind = repFactory.CreateGpsCarBindRoute();
            IRepositoryLoad<GpsUserServerConfig, string> repService = repFactory.CreateGpsUserServerConfig();
            // The binding is found by BindId, but the id removed from the config comes from the
            // event's GpsRouteId; removing an id that is not in the set leaves the set unchanged.
            GpsCarBindRouteLine bindroute = repbind.Query().Where(o => o.Id == eventData.BindId).FirstOrDefault();
            repbind.Delete(bindroute);

            GpsUserServerConfig conservice = new GpsUserServerConfigBll().LoadOrAdd(eventData.Macid);

            HashSet<Guid> routelist = conservice.RouteList;
            routelist.Remove(eventData.GpsRouteId);
            conservice.RouteList = routelist;
            repService.Update(conservice);
            repFactory.GetUnitOfWork().Commit();
        }
    }
}
