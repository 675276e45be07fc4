using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Appoinment;
using Raldatro.GpsBasicsBll.AppoinmentRecord;
using Raldatro.GpsBasicsBll.Population;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Dtos.Appoinment;
using Raldatro.GpsBasicsBll.UnReadMsg;
using Raldatro.LocationService.Dtos.UnReadNumDto;
using Raldatro.LocationService.Dtos.AppoinmentRecord;
using Raldatro.GpsModel.UserSort;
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
            Guid schoolId = new Guid(GetParameters("schoolId"));
            HaveChildSchoolBll havebll = new HaveChildSchoolBll();
            return havebll.HaveChildSchoolInfo(schoolId);
        }
    }
}
