/*
 * Sets the mileage of the device user_id through
 * SetGpsUserFullNameAndPlateNumberBll.SetGpsMilesge. It returns success when that call reports
 * true and failure code 500 otherwise.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using System;


    [VerifyAuthAttribute(true)]
    public class SetGpsMilesge : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetGpsMilesge; }
        }

        protected override object HandleRequest()
        {
            SetGpsUserFullNameAndPlateNumberBll bll = new SetGpsUserFullNameAndPlateNumberBll();
            Guid userId = Guid.Parse(GetParameters("user_id"));
            // An empty mileage is stored as 0; any other text must parse as a double in the
            // server's culture.
            double mileage = string.IsNullOrEmpty(GetParameters("mileage")) ? 0 : double.Parse(GetParameters("mileage"));

            if (bll.SetGpsMilesge(userId, mileage))
                return Response.Success("");
            return Response.Fail("", 500);
        }
    }
}
