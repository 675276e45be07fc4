/*
 * Returns one article by its id as a plain anonymous object with string flag, status and msg
 * fields instead of going through Response, carrying the article entity itself under data.
 */
using System;
using System.Linq;
using Raldatro.Framework.FileStore;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel.Informations;
using Raldatro.Authe;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取攻略详情
    /// </summary>
    [VerifyAuth(true)]
    public class GetInformation : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetInformation;
            }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var InformationRepo = factory.CreateInformation();
            string Id = GetParameters("Id");
            // A missing or empty Id gets the failure object, with status "500" carried as a string
            // in the body.
            if (string.IsNullOrEmpty(Id))
            {
                return new
                {
                    flag = "false",
                    status = "500",
                    msg = "获取失败",
                };
            }
            // Single throws when no article, or more than one, matches, and Guid.Parse throws for
            // text that is not a Guid, so those cases surface as exceptions rather than the
            // failure object.
            var Information = InformationRepo.Query().Where(row => row.Id == Guid.Parse(Id)).Single();
            return new
            {
                flag = "true",
                status = "200",
                msg = "获取成功",
                data = Information
            };
        }
    }
}
