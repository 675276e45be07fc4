/*
 * Deletes the picture picID through DeletePicBll.DeletePic. It reports status true when the
 * returned number is above zero, and false otherwise.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using System;
using System.Collections.Concurrent;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 删除图片
    /// </summary>
    [VerifyAuthAttribute(true)]
    public class deletepic : ResponseOutput
    {
        /// <summary>
        /// 枚举
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.deletepic; }
        }

        protected override object HandleRequest()
        {
            // new Guid(string) throws on a malformed picID, so the delete is not attempted.
            Guid id = new Guid(GetParameters("picID"));
            var result = new DeletePicBll().DeletePic(id);
            if (result > 0)
            {
                return new { status = true };
            }
            return new { status = false };
        }
    }
}
