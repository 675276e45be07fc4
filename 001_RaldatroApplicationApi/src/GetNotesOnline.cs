/*
 * Handles an authenticated request that loads the NotesOnline records whose UserId equals the
 * CustId parameter. The CustId string is turned into a Guid and the matching rows are read into a
 * list. One entry per row is added to a local list, and then a success response with an empty
 * message is returned.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 查询预约
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class GetNotesOnline : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetNotesOnline; }
        }

        /// <summary>
        /// 查询预约
        /// </summary>
        protected override object HandleRequest()
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var notesOnlineRep = repFactory.CreateNotesOnline();
            Guid login_id = LogingSession.id;
            // new Guid throws if CustId is missing or is not a valid Guid string.
            Guid CustId = new Guid(GetParameters("CustId"));
            // Filters on the customer id taken from the request, not on the logged-in account id
            // read above.
            List<NotesOnline> notesOnline = notesOnlineRep.Query().Where(o => o.UserId == CustId).ToList();
            if (notesOnline == null)
                return Response.Fail("No Data", 500);
            List<object> jsonData = new List<object>();
            foreach (NotesOnline note in notesOnline)
            {
                jsonData.Add(new { });
            }
            return Response.Success("");

        }
    }
}
