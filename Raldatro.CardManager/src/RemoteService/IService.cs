using System;
using Raldatro.CardManager.RemoteService.Data;

namespace Raldatro.CardManager.RemoteService
{
    /// <summary>
    /// 运营商物联网卡平台接口
    /// </summary>
    public interface IService
    {
        /// <summary>查询卡的状态、余额与流量；查不到时返回 false</summary>
        bool GetCard(string simCard, out CardData card);

        /// <summary>向卡发送短信</summary>
        bool SendSms(string simCard, string content);

        /// <summary>查询某条已发短信的回复或状态报告</summary>
        SmsReply QuerySms(string simCard, DateTime sendTime, string content);
    }
}
