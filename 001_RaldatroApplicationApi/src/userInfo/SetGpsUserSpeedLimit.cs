/*
 * Parses speedLimit as a double and passes it, with the macid, to SetGpsUserSpeedLimitBll. The
 * boolean result becomes an empty success or a 500 failure.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;

    /// <summary>
    /// 设置GpsUser限速
    /// </summary>
    [VerifyAuth(true)]
    public class SetGpsUserSpeedLimit : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetGpsUserSpeedLimit; }
        }

        protected override object HandleRequest()
        {
            SetGpsUserSpeedLimitBll SetGpsUserSpeedLimitBll = new SetGpsUserSpeedLimitBll();
            string macid = GetParameters("macid");
            // double.Parse throws on a missing or non-numeric value, so no update is attempted. No
            // range check is made here, so zero or negative limits go straight to the business
            // call.
            double speedLimit = double.Parse(GetParameters("speedLimit"));
            if (SetGpsUserSpeedLimitBll.SetGpsUserSpeedLimit(macid, speedLimit))
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
