/*
 * Deletes audio records for a login id: the comma-separated ids parameter becomes a set of
 * distinct GUIDs, which is handed to CommunicateDataBll.DeleteSingle, and the result code becomes
 * success or a 500 failure.
 */
using System;
using System.Collections.Generic;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Optimization;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    ///删除单条音频
    /// </summary>
    [VerifyAuth(true)]
    public class DeleteSingleVoice : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteSingleVoice; }
        }
        protected override object HandleRequest()
        {
            Guid loingId = Guid.Parse(GetParameters("loingId"));
            string[] id = GetParameters("ids").Split(',');
            HashSet<Guid> hsId = new HashSet<Guid>();
            foreach (string s in id)
            {
                Guid sId = Guid.Empty;
                // Entries that fail to parse leave sId as Guid.Empty and are skipped, as are
                // explicit empty GUIDs, so ids "g1,bad,g1" yields a set holding only g1.
                Guid.TryParse(s, out sId);
                if (sId == Guid.Empty)
                {
                    continue;
                }
                if (hsId.Contains(sId))
                {
                    continue;
                }
                hsId.Add(sId);
            }
            var data = new CommunicateDataBll().DeleteSingle(loingId,hsId);
            if (data == LocationService.Dtos.ErrEnumDto.ApiErrDto.Successful)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
