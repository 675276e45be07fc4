/*
 * Returns the logged-in user's bracelet profile and creates one with defaults on first access.
 * Records are looked up by the session user id. With none, a row is inserted and committed using
 * the account username, the current UTC time as birthday, height 160, weight 50 and Man, and those
 * defaults are returned. Otherwise the first row is returned, with HeadPic turned into a download
 * address built from the LOGIN_SITE setting and the caller's mds parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Raldatro.LocationService;
using Raldatro.GpsModel.Responses;
using RaldatroKit.Lib.StrLib;
using System.Security.Cryptography;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.Framework.Log;
using Raldatro.Authe;
using Raldatro.Framework.ToolKit;
using Raldatro.GpsModel.States;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.Informations;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.CarScreen;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取获取手环信息
    /// </summary>
    [VerifyAuth(true)]
    public class GetBraceletInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetBraceletInfo;
            }
        }
        protected override object HandleRequest()
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var braceletUserRepo = factory.CreateBraceletUserInfo();
            Guid login_id = LogingSession.id;
            string mds = GetParameters("mds");
            string servername = XMLAPI.confings("LOGIN_SITE");
            // Several rows for the same user are not rejected. Only the first in query order is
            // returned below.
            List<BraceletUserInfo> braceletUserList = braceletUserRepo.Query().Where(o => o.UserId == login_id).ToList();
            string username = new Raldatro.GpsBasicsBll.UserSort.GpsUserSortBll().Load(login_id).username;
            if (braceletUserList.Count == 0)
            {
                BraceletUserInfo braceletUser = new BraceletUserInfo();
                braceletUser.UserId = login_id;
                //默认昵称为账号
                braceletUser.Name = username;
                //默认生日改为出厂时间
                braceletUser.Birthday = Raldatro.LocationService.Infrastructure.Extend.GetTime(DateTime.UtcNow);
                braceletUser.High = 160;
                braceletUser.Weight = 50;
                braceletUser.Gender = GenderType.Man;
                braceletUserRepo.Insert(braceletUser);
                factory.GetUnitOfWork().Commit();
                // Gender is sent as the literal 1 here, while the existing-record path casts the
                // stored GenderType to int.
                return Response.Success("", new { Name = username, Birthday = Raldatro.LocationService.Infrastructure.Extend.GetTime(DateTime.UtcNow), High = 160, Weight = 50, Gender = 1, HeadPic = "", });
            }
            BraceletUserInfo braceletUseritem = braceletUserList[0];
            // A null or empty HeadPic gives an empty string. With HeadPic "abc.jpg", the address
            // is LOGIN_SITE, then
            // /GetDateServices.asmx/GetDate?method=DownloadPic&filename=abc.jpg&mds= followed by
            // the mds value.
            return Response.Success("", new { Name = braceletUseritem.Name, Birthday = braceletUseritem.Birthday, High = braceletUseritem.High, Weight = braceletUseritem.Weight, Gender = (int)braceletUseritem.Gender, HeadPic = string.IsNullOrEmpty(braceletUseritem.HeadPic) ? "" : servername + "/GetDateServices.asmx/GetDate?method=DownloadPic&filename=" + braceletUseritem.HeadPic + "&mds=" + mds });
        }
    }
}
