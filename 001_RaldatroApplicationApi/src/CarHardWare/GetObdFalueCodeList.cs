/*
 * Looks up descriptions for a comma-separated list of OBD fault codes in the session's language.
 * It returns them as an array, or code 500 when the lookup yields null.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.LocationService.Dtos.CarHardWare;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.CarHardWare
{
    [VerifyAuth(true)]
    public class GetObdFalueCodeList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetObdFalueCodeList; }
        }

        protected override object HandleRequest()
        {
            // Empty entries are dropped, so "3,,17," yields "3" and "17". int.Parse then throws on
            // any non-numeric entry instead of skipping it.
            string[] ids = GetParameters("obdcodes").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<int> codeIds = new List<int>();
            foreach (string item in ids)
            {
                codeIds.Add(int.Parse(item));
            }
            // The session language is passed along so the business layer can choose the
            // description text.
            List<GetObdFalueCodeListDto> result = new GetObdFalueCodeListBll().GetObdFalueCodeList(codeIds, LogingSession.language);
            if (result != null)
            {
                return Response.Success("", result.ToArray());
            }
            return Response.Fail("", 500);
        }
    }
}
