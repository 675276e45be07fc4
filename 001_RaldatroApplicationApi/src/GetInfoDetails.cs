/*
 * Fetches an article by the Id parameter and returns flat objects with id, author, column name,
 * title, content and add time. The query uses Where and ToList rather than a single-row lookup, so
 * every row with that Id comes back in the array. No match still gives a success response with no
 * data.
 */
using System;
using System.Collections.Generic;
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
    /// 获取文章详情
    /// </summary>
    [VerifyAuth(true)]
    public class GetInfoDetails : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetInfoDetails;
            }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var InformationRepo = factory.CreateInformation();
            // A missing or malformed Id makes Guid.Parse throw.
            Guid Id = Guid.Parse(GetParameters("Id"));
            var Information = InformationRepo.Query().Where(o => o.Id == Id).ToList();
            int count = Information.Count;
            if (count < 1)
                return Response.Success("");
            List<Object> obj = new List<object>();
            foreach (var row in Information)
            {
                // Column is sent as its enum name, and Addtime is converted through
                // Extend.GetTime.
                obj.Add(new
                {
                    Id = row.Id,
                    UserID = row.UserID,
                    UserName = row.UserName,
                    Column = row.Column.ToString(),
                    Title = row.Title,
                    Content = row.Content,
                    Addtime = Extend.GetTime(row.Addtime)
                });
            }
            return Response.Success("", obj.ToArray());
        }
    }
}
