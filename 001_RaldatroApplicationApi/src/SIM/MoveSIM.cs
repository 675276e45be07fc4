/*
 * Moves the listed SIM cards, by ICCID, to the target movedId on behalf of the logged-in account,
 * returning MoveSIMBll's result unchanged.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// MoveSIM
    /// </summary>
    [VerifyAuth]
    public class MoveSIM : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.MoveSIM; } }

        protected override object HandleRequest()
        {
            // Empty entries are dropped, so "a,,b" moves a and b.
            string[] ICCIDs = this.GetParameters("ICCIDs").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // A missing movedId passes Guid.Empty; a malformed one makes new Guid throw.
            Guid movedId =  string.IsNullOrEmpty(GetParameters("movedId"))? Guid.Empty : new Guid(GetParameters("movedId"));
            Guid loginId = LogingSession.id;
            var contex = new MoveSIMBll().MoveSIM(ICCIDs, movedId, loginId);
            return contex;
        }
    }
}
