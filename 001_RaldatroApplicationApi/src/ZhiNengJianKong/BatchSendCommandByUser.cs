/*
 * Sends one command, with its parameter, through BatchSendCommandByUserBll for the company given
 * by custid, passing macName and contain through unchanged. VerifyCompanyOperation is applied to
 * the custid parameter before the handler runs.
 */
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.ZhiNengJianKong;
using System;
using System.Collections.Generic;

namespace Raldatro.Application.Api.ZhiNengJianKong
{
    [VerifyAttribute.VerifyAuth(true)]
    [VerifyAttribute.VerifyCompanyOperation("custid")]
    public class BatchSendCommandByUser : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.BatchSendCommandByUser; }
        }

        protected override object HandleRequest()
        {
            var cmd = GetParameters("cmd");
            var param = GetParameters("param");
            var custid = GetParameters("custid");
            var macName = GetParameters("macName");
            var contain = GetParameters("contain");
            Guid guid;
            // custid must parse as a Guid and cmd must be non-empty; param, macName and contain
            // may be empty.
            if (!Guid.TryParse(custid, out guid) || string.IsNullOrEmpty(cmd))   //顶级不能为空
            {
                return Response.Fail("custid is not a Guid or cmd is null!", 500);
            }
            Dictionary<CmmmandSendResultType, List<CommandReturnData>> commands = new BatchSendCommandByUserBll().BatchSendCommandByUser(guid, cmd, param, macName, contain);
            // A null dictionary means the command is not supported. Otherwise the per-result
            // dictionary is dropped and the reply is an empty success.
            if (commands == null)
                return Response.Fail("Command is not support", 500);
            return Response.Success("");
        }
    }
}
