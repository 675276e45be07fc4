/*
 * Returns the logged-in user's accident-rescue and traffic-police phone numbers. They come from
 * the first ServicePhone row stored for that user, or from the "HelpCall" and "PoliceCall"
 * configuration entries when the user has no row.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 求助电话（用户设置）
    /// </summary>
    [VerifyAuth(true)]
    public class AccidentRescue : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AccidentRescue; }
        }

        protected override object HandleRequest()
        {
           IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
           IRepository<ServicePhone, Guid> servicePhonerepository = repositoryFactory.CreateServicePhone();
           // LogingSession is filled during Output's attribute pass from the mds token, before
           // HandleRequest is called.
           Guid userId = LogingSession.id;
           var list= servicePhonerepository.Query().Where(row => row.UserId == userId).ToList();
           string help = "";
           string police = "";
           // Only the first matching row is read. If a user has several rows, the others are
           // ignored.
           if (list.Count>0)
           {
               help = list[0].AccidentRescue;
               police = list[0].TrafficPolice;
           }
           else
           {
               help = Raldatro.XMLSystem.XMLAPI.confings("HelpCall");
               police = Raldatro.XMLSystem.XMLAPI.confings("PoliceCall");
           }
           return Response.Success("", new
           {
               AccidentRescue = help,
               TrafficPolice = police
           });
        }
    }
}
