/*
 * Answers every call by throwing a DsnException that carries the localized userMessage8 text and
 * error code 6; the only input read is language, with "cn" used when it is null or empty.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using RaldatroKit.Lib.DsnException;
namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 删除推送信息
    /// </summary>
    [VerifyAuth(false)]
    public class delPushMsg : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.delPushMsg; }
        }

        protected override object HandleRequest()
        {
            string LANG = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");

            throw new DsnException(XMLAPI.langs(LANG, "userMessage8"),6);
        }
    }
}
