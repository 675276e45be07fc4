/*
 * Adds a signal-level setting for a user and device name. Four request parameters are parsed and
 * handed to GsmLevelConfigBll, and success is reported whenever that call returns without
 * throwing.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using System;

namespace Raldatro.Application.Api.GsmLevelConfig
{
    /// <summary>
    /// 添加信号配置
    /// </summary>
    [VerifyAuth(true)]
    public class AddGsmLevelConfig : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AddGsmLevelConfig; }
        }

        protected override object HandleRequest()
        {
            string macName = GetParameters("macName");
            Guid userid = Guid.Parse(GetParameters("userid"));
            // double.Parse follows the server culture, so the decimal separator it expects depends
            // on the server locale.
            double value = double.Parse(GetParameters("value"));
            double gsmLevel = double.Parse(GetParameters("GsmLevel"));
            GsmLevelConfigBll bll = new GsmLevelConfigBll();
            bll.AddGsmLevelConfig(userid, macName, value, gsmLevel);
            return Response.Success("");
        }
    }
}
