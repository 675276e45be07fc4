/*
 * Carries the result of sending a command, with the user and command id, and classifies that
 * result as an error or not.
 */
using Raldatro.GpsModel;
using System;

namespace Raldatro.GpsBasicsBll.Command
{
    public class CommandReturnData
    {
        public CmmmandSendResultType CmmmandSendResult { get; set; }
        public GpsUser User { get; set; }
        public Guid CommandId { get; set; }
        /// <summary>
        /// True only for the eight result types tested below; every other CmmmandSendResultType
        /// value gives false.
        /// </summary>
        public bool IsError
        {
            get
            {
                return CmmmandSendResult == CmmmandSendResultType.Fail ||
                    CmmmandSendResult == CmmmandSendResultType.PWD_ERROR ||
                    CmmmandSendResult == CmmmandSendResultType.DeviceNot ||
                    CmmmandSendResult == CmmmandSendResultType.Nonsupport ||
                    CmmmandSendResult == CmmmandSendResultType.Cmd_ExceedLength ||
                    CmmmandSendResult == CmmmandSendResultType.RefuseToRepeat ||
                    CmmmandSendResult == CmmmandSendResultType.RefuseWhiteList ||
                    CmmmandSendResult == CmmmandSendResultType.Authority //没有操作权限
                                        ? true : false;
            }
        }
    }
}
