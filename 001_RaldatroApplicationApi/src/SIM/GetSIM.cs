/*
 * Looks up SIM records for the logged-in account from a comma-separated list of ICCIDs or SIM
 * numbers. It returns them as an array, or a 500 failure when the BLL returns null.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 查询SIM
    /// </summary>
    [VerifyAuth]
    public class GetSIM : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.GetSIM; } }

        protected override object HandleRequest()
        {
            var ICCIDAndSIM = GetParameters("ICCIDAndSIM");

            // Empty entries are removed, so ",x,,y" queries x and y.
            string[] ICCIDAndSIMArry = ICCIDAndSIM.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            var SIM = new GetSIMBll().GetSIM(ICCIDAndSIMArry, LogingSession.id);

            if (SIM != null)
                return Response.Success("",SIM.ToArray());
            else
                return Response.Fail("", 500);
        }
    }
}
