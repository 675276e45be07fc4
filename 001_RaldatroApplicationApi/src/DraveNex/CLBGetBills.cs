/*
 * Returns one page of the logged-in user's bills from CLBGetBillsBll as an array. When the
 * business layer returns null, the caller gets a 500 failure.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    ///订单查询
    /// </summary>
    [VerifyAuth(true)]
    public class CLBGetBills : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.CLBGetBills;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // Paging defaults to index 1 and size 10 when the values are absent, so a request with
            // neither passes 1 and 10. A non-numeric value makes int.Parse throw.
            int index = string.IsNullOrEmpty(GetParameters("index")) ? 1 : int.Parse(GetParameters("index")) ;
            int size = string.IsNullOrEmpty(GetParameters("size")) ? 10 : int.Parse(GetParameters("size"));
            var result = new CLBGetBillsBll().CLBGetBills(LogingSession.id, index, size);
            if (result != null)
                return Response.Success("", result.ToArray());

            return Response.Fail("", 500);
        }
    }
}
