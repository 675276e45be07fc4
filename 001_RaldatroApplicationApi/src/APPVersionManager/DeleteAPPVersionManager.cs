/*
 * Deletes one app version record by id: the "id" parameter is parsed as a Guid and passed to
 * DeleteAPPVersionManagerBll, and its boolean result selects an empty success or a failure with
 * code 500.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.APPVersionManager;

namespace Raldatro.Application.Api.APPVersionManager
{
    [VerifyAuth(true)]
    public class DeleteAPPVersionManager:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteAPPVersionManager; }
        }

        protected override object HandleRequest()
        {
            DeleteAPPVersionManagerBll deleteAPPVersionManagerBll = new DeleteAPPVersionManagerBll();

            // new Guid(string) throws a FormatException for text that is not a Guid, so a
            // malformed id ends the request before the BLL is reached.
            Guid id = new Guid(GetParameters("id"));

            if (deleteAPPVersionManagerBll.DeleteAPPVersionManager(id)) return Response.Success("");
            else return Response.Fail("",500);
        }
        
    }
}
