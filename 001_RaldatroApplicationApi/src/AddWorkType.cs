/*
 * Adds a work type for an authenticated caller by passing the WorkType parameter to
 * CarScreenInfo.InsertWorkType. It returns success only when that call reports a positive count,
 * and otherwise a failure with code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class AddWorkType : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.AddWorkType;
            }
        }

        protected override object HandleRequest()
        {
            string WorkType = GetParameters("WorkType");
            var service = new Raldatro.GpsBasicsBll.CarScreen.CarScreenInfo();
            int i = service.InsertWorkType(WorkType);
            if (i > 0)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
