using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Raldatro.LocationService;
using Raldatro.LocationService.Http;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Infrastructure.AuthLayer;
using Raldatro.LocationService.Slogan;
using RaldatroKit.Lib.StrLib;
using System.Security.Cryptography;
using Raldatro.Location.LocationStore;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Cache;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.Cars.DataEntity;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Views;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Variable;
using Raldatro.GpsBasicsBll.Admin;
using Raldatro.GpsBasicsBll.Registration;
using Raldatro.Authe;
using Raldatro.GpsBasicsBll.User;
using Raldatro.GpsMessage.PushBeiZi;
using Raldatro.Framework.ToolKit;
using Raldatro.GpsBasicsBll.LocationPush;
using Raldatro.GpsModel.BZModels;
using Raldatro.GpsMessage.North;
using Raldatro.GpsModel.NavigationModel;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.Tracking;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.FileStore;
using Raldatro.GpsModel.Informations;
using Raldatro.GpsBasicsBll.Pets;
using Raldatro.GpsBasicsBll.UserInfoSay;
using Raldatro.GpsMessage.JingWei;
using Raldatro.GpsMessage.GuanAiBao;
using Raldatro.GpsMessage.ComAndGo;
using Raldatro.GpsBasicsBll.Alarming;
using Raldatro.GpsModel.Commands;
using Raldatro.LocationService.Infrastructure.DbContext;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel.AutoUpdates;
using Raldatro.GpsModel.Users;
using Raldatro.GpsBasicsBll.WechatBasicsBll;
using Raldatro.GpsModel.WechatModels.Base;
using Raldatro.GpsBasicsBll.WechatConfig;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel.ProductData;
using Raldatro.GpsBasicsBll.ServiseManage.LocationManage;
using Raldatro.GpsBasicsBll.VelocityBasicsBll;
using Raldatro.GpsBasicsBll.ExtensionToA;
using Raldatro.GpsModel.WebOpetarion;
using Raldatro.GpsBasicsBll.Pets.PeHistom;
using Raldatro.GpsModel.NFCLock;
using Raldatro.GpsModel.NFCLock.LockState;
using Raldatro.GpsModel.NFCLock.LockAlerm;
using Raldatro.Framework.Extend;
using Raldatro.GpsBasicsBll.SmartWatch.WatchBasicsBLL;
using Raldatro.GpsBasicsBll.Ghost;
using Raldatro.Request.Message;
using ComAndGoDll.entity;
using Raldatro.GpsBasicsBll.CarScreen;
using Raldatro.GpsModel.Bracelet;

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
                return Response.Success("", new { Name = username, Birthday = Raldatro.LocationService.Infrastructure.Extend.GetTime(DateTime.UtcNow), High = 160, Weight = 50, Gender = 1, HeadPic = "", });
            }
            BraceletUserInfo braceletUseritem = braceletUserList[0];
            return Response.Success("", new { Name = braceletUseritem.Name, Birthday = braceletUseritem.Birthday, High = braceletUseritem.High, Weight = braceletUseritem.Weight, Gender = (int)braceletUseritem.Gender, HeadPic = string.IsNullOrEmpty(braceletUseritem.HeadPic) ? "" : servername + "/GetDateServices.asmx/GetDate?method=DownloadPic&filename=" + braceletUseritem.HeadPic + "&mds=" + mds });
        }
    }
}
