/*
 * Reports whether the recharge order named by orderId succeeded, answering with an empty success
 * payload or failure code 500. Unlike most endpoints here, the class carries VerifyAuth(false).
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// //获取微信充值状态
    /// </summary>
     [VerifyAuth(false)]
    public class GetWeiXinRechargeState : ResponseOutput
    {

         public override MethodEnum Method
         {
             get { return MethodEnum.GetWeiXinRechargeState; }
         }

         protected override object HandleRequest()
         {
             GetWeiXinRechargeStateBll GetWeiXinRechargeStatedto = new GetWeiXinRechargeStateBll();
             string orderId = GetParameters("orderId");
             bool Isbool = GetWeiXinRechargeStatedto.GetWeiXinRechargeState(orderId);
             // Any false result maps to the same 500 failure with an empty message, so no reason
             // reaches the client.
             if (Isbool)
                 return Response.Success("");
             else
                 return Response.Fail("", 500);
         }
         
    }
}
