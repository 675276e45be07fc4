using System;

namespace Raldatro.CardManager.RemoteService.AnHuiChinaMobile
{
    /// <summary>
    /// 安徽卡平台：查卡走平台 Server，短信走短信网关(GatewayIP:GatewayPort，以网关账号、密钥、企业代码和接入号发送)
    /// </summary>
    public class Service : RemoteServiceBase
    {
        private readonly string gatewayIP;
        private readonly int gatewayPort;
        private readonly string gatewayAccount;
        private readonly string gatewayKey;
        private readonly string gatewayCode;
        private readonly string gatewayNumber;

        public Service(string account, string password, string server, string gatewayIP, int gatewayPort,
            string gatewayAccount, string gatewayKey, string gatewayCode, string gatewayNumber)
            : base(server, account, password)
        {
            this.gatewayIP = gatewayIP;
            this.gatewayPort = gatewayPort;
            this.gatewayAccount = gatewayAccount;
            this.gatewayKey = gatewayKey;
            this.gatewayCode = gatewayCode;
            this.gatewayNumber = gatewayNumber;
        }

        public override bool SendSms(string simCard, string content)
        {
            var url = string.Format("http://{0}:{1}/sms", gatewayIP, gatewayPort);
            var form = "account=" + Uri.EscapeDataString(gatewayAccount ?? "")
                + "&key=" + Uri.EscapeDataString(gatewayKey ?? "")
                + "&code=" + Uri.EscapeDataString(gatewayCode ?? "")
                + "&from=" + Uri.EscapeDataString(gatewayNumber ?? "")
                + "&to=" + Uri.EscapeDataString(simCard ?? "")
                + "&content=" + Uri.EscapeDataString(content ?? "");
            return Request("POST", url, form) != null;
        }
    }
}
