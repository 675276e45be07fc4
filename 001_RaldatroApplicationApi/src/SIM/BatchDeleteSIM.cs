/*
 * Deletes a batch of SIM cards by ICCID for one company, after attribute checks on auth,
 * experience, the custid company and operation authority 11. The BLL's boolean becomes success or
 * a 500 failure.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 批量删除SIM
    /// </summary>
    [VerifyAuth]
    [VerifyExperience]
    [VerifyCompanyOperation("custid")]
    [VerifyModularOperation((OperationAuthorityType)11)]
    public class BatchDeleteSIM : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.BatchDeleteSIM; } }

        protected override object HandleRequest()
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();

            var gpsUserSort = gpsUserSortRepository.Load(LogingSession.id);

            // Empty entries are dropped: "a,,b," gives [a, b].
            string[] ICCIDs = this.GetParameters("ICCIDs").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // The login id comes from the logn_id parameter, not the session. Guid.Parse throws if
            // it or custid is missing or malformed.
            Guid loginId = Guid.Parse(this.GetParameters("logn_id"));
            Guid compId = Guid.Parse(this.GetParameters("custid"));
            var contex = new BatchDeleteSIMBll().BatchDeleteSIM(ICCIDs, compId, loginId);

            if (contex)
                return Response.Success("");

            else
                return Response.Fail("", 500);
        }


    }
}
