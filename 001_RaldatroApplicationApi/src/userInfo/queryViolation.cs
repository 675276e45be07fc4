/*
 * Passes the macid, carorg, lsprefix, lstype and imgcode request values to
 * QueryViolationBll.QueryViolation. Its answer is returned unchanged, without a Response wrapper,
 * and none of the values are parsed or checked here.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.GpsBasicsBll.UserInfo;

    /// <summary>
    /// 判断违章公司
    /// </summary>
    public class queryViolation : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.queryViolation; }
        }

        protected override object HandleRequest()
        {
            QueryViolationBll queryViolationBll = new QueryViolationBll();
            string macId = GetParameters("macid");
            string carOrg = GetParameters("carorg");
            string lsPrefix = GetParameters("lsprefix");
            string lsType = GetParameters("lstype");
            string imgCode = GetParameters("imgcode");

            var answer = queryViolationBll.QueryViolation(macId, carOrg, lsPrefix, lsType, imgCode);

            return answer;
        }
    }
}
