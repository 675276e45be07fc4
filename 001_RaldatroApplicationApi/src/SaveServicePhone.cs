/*
 * Saves a user's set of service phone numbers, such as traffic police and accident rescue, for the
 * UserId given in the request. It updates that user's existing ServicePhone row or inserts a new
 * one, stamping SetTime with the current UTC time. AccidentRescue reads these values back for the
 * logged-in user.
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
    /// 保存求助电话号码
    /// </summary>
    [VerifyAuth(true)]
    public class SaveServicePhone : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SaveServicePhone; }
        }

        protected override object HandleRequest()
        {
            // Absent parameters arrive as "". Because the whole row is replaced, any number left
            // out of the request is saved as an empty string.
            var TrafficPolice = GetParameters("TrafficPolice");
            var Maintenance = GetParameters("Maintenance");
            var Insurance = GetParameters("Insurance");
            var AnnualAudit = GetParameters("AnnualAudit");
            var Transfer = GetParameters("Transfer");
            var AccidentRescue = GetParameters("AccidentRescue");
            var Service = GetParameters("Service");
            // The user id comes from the request, not from LogingSession. new Guid(string) throws
            // on an absent or malformed value, and Output answers that with a 500 failure.
            Guid userid = new Guid(GetParameters("UserId"));
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<ServicePhone, Guid> servicePhonerepository = repositoryFactory.CreateServicePhone();
            ServicePhone servicePhone = new ServicePhone();
            servicePhone.Id = Guid.NewGuid();
            servicePhone.UserId = userid;
            servicePhone.TrafficPolice = TrafficPolice;
            servicePhone.Maintenance = Maintenance;
            servicePhone.Insurance = Insurance;
            servicePhone.AnnualAudit = AnnualAudit;
            servicePhone.Transfer = Transfer;
            servicePhone.AccidentRescue = AccidentRescue;
            servicePhone.Service = Service;
            servicePhone.SetTime = DateTime.UtcNow.GetTime();
            try //data exist update 
            {
                // Single throws both when the user has no row and when it has several, and the
                // catch then inserts. On success, the existing Id is copied onto the newly built
                // object, so Update receives that new instance carrying the existing key.
                ServicePhone m = servicePhonerepository.Query().Where(row => row.UserId == userid).Single();
                servicePhone.Id = m.Id;
                m = servicePhone;
                servicePhonerepository.Update(m);
            }
            catch (Exception)//data not exist insert
            {
                servicePhonerepository.Insert(servicePhone);
            }
            repositoryFactory.GetUnitOfWork().Commit(); 
            return Response.Success("成功");
        }
    }
}
