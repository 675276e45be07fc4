/*
 * Answers whether the school given by schoolId has child schools, returning the business layer's
 * result without a wrapper.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.GpsBasicsBll.User4Sinfo;
namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(true)]
    public class haveChildSchool : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.haveChildSchool; }
        }

        protected override object HandleRequest()
        {
            // A missing or malformed schoolId throws in the Guid constructor before the lookup
            // runs.
            Guid schoolId = new Guid(GetParameters("schoolId"));
            HaveChildSchoolBll havebll = new HaveChildSchoolBll();
            return havebll.HaveChildSchoolInfo(schoolId);
        }
    }
}
