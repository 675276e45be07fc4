/*
 * Updates the profile of the logged-in account from the name, phone and country parameters, using
 * the reverse of GetProfile's mapping. It loads the record from a repository made by the service
 * locator's IRepositoryFactory, sets three fields, then commits that factory's unit of work.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Web;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class ModifyProfile : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ModifyProfile; }
        }
        protected override object HandleRequest()
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsUserSort();
            var userId = LogingSession.id;
            var name = GetParameters("name");
            var phone = GetParameters("phone");
            var country = GetParameters("country");
            var row = new Dictionary<string, string>();
            // The record is loaded by session id, so a caller can only change their own profile.
            var userSort = repository.Load(userId);
            userSort.deptname = name;
            userSort.tel = phone; 
            userSort.addr = country;
            // The change is written by the Commit that follows, which must come after Update.
            repository.Update(userSort);
            var n = repositoryFactory.GetUnitOfWork().Commit();
            // Commit returns a count; zero or less is reported as a failure with code 500.
            if (n <= 0)
            {
                return Response.Fail("", 500);
            }
            return Response.Success("");
        }
    }
}
