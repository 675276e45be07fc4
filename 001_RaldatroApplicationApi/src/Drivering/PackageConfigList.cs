/*
 * Returns one page of package configurations for the record identified by id, built by
 * PackageConfigListBll.PackageConfigList from id, page and limit.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using System;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 套餐配置列表
    /// </summary>
    [VerifyAuth(true)]
    public class PackageConfigList : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.PackageConfigList;

        protected override object HandleRequest()
        {
            // All three parameters are required, and a missing or malformed value makes the parse
            // throw.
            Guid id = Guid.Parse(GetParameters("id"));
            int page = int.Parse(GetParameters("page"));
            int limit = int.Parse(GetParameters("limit"));

            return Response.Success("", new PackageConfigListBll().PackageConfigList(id, page, limit));

        }
    }
}
