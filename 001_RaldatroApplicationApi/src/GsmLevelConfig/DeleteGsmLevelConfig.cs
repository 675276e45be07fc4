/*
 * Removes a signal-level setting identified by user id, device name and value. The three
 * parameters are parsed and passed to GsmLevelConfigBll, and success is reported unless parsing or
 * that call throws.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using System;

namespace Raldatro.Application.Api.GsmLevelConfig
{
    /// <summary>
    /// 删除信号配置
    /// </summary>
    [VerifyAuth(true)]
    public class DeleteGsmLevelConfig : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteGsmLevelConfig; }
        }

        protected override object HandleRequest()
        {
            string macName = GetParameters("macName");
            // A malformed userid or value throws during parsing, before the business layer is
            // reached.
            Guid userid = Guid.Parse(GetParameters("userid"));
            double value = double.Parse(GetParameters("value"));
            GsmLevelConfigBll bll = new GsmLevelConfigBll();
            bll.DeleteGsmLevelConfig(userid, macName, value);
            return Response.Success("");
        }
    }
}
