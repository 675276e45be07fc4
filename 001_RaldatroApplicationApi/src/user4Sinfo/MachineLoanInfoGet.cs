/*
 * Returns the loan details for the vehicle given by VINNumber, through
 * MachineServerBll.GetMachineLoanInfo, wrapped in a success response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 查看贷款信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineLoanInfoGet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineLoanInfoGet; }
        }
        /// <summary>
        /// 车辆详细信息
        /// </summary>
        protected override object HandleRequest()
        {
            string VINNumber = GetParameters("VINNumber");
            // The VIN is forwarded as read, with no format check here.
            return Response.Success(new MachineServerBll().GetMachineLoanInfo(VINNumber));
        }
    }
}
