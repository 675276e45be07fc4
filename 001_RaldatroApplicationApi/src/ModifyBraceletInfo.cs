/*
 * Creates or updates the bracelet profile of the logged-in user. It reads name, gender, birthday,
 * height and weight, and may store an uploaded head picture in the file store under a generated
 * name. If the user has no BraceletUserInfo yet, it inserts one; otherwise it updates the first
 * one found. A newly stored picture replaces the old one, whose file is then deleted, while with
 * no upload the old picture is kept. Each branch commits through the unit of work.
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
    /// 修改手环信息
    /// </summary>
    [VerifyAuth(true)]
    public class ModifyBraceletInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.ModifyBraceletInfo;
            }
        }
        protected override object HandleRequest()
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var braceletUserRepo = factory.CreateBraceletUserInfo();
            Guid login_id = LogingSession.id;

            // Loaded first because its count decides insert versus update; only element 0 is used
            // when several exist.
            List<BraceletUserInfo> braceletUserList = braceletUserRepo.Query().Where(o => o.UserId == login_id).ToList();

            string Name = GetParameters("Name");
            GenderType Gender = this.GetEnumValue<GenderType>(GetParameters("Gender"));
            // Empty numeric parameters become 0, while non-empty text that fails to parse throws
            // here, outside the try block and its logging.
            long Birthday = string.IsNullOrEmpty(GetParameters("Birthday")) ? 0 : long.Parse(GetParameters("Birthday"));
            double High = string.IsNullOrEmpty(GetParameters("High")) ? 0 : double.Parse(GetParameters("High"));
            double Weight = string.IsNullOrEmpty(GetParameters("Weight")) ? 0 : double.Parse(GetParameters("Weight"));
            try
            {
                string headPic = "";
                //文件存储
                IFileStoreFactory fileStore_factory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
                IFileStore fileStore = fileStore_factory.CreateFileStore<GpsFileInfo>();

                var parametFileData = GetFile("FileData");
                if (parametFileData != null)
                {
                    // The extension is taken from the last dot onward, so "me.photo.jpg" gives
                    // ".jpg"; a name with no dot makes LastIndexOf return -1 and Substring throw.
                    string format = parametFileData.FileName.Substring(parametFileData.FileName.LastIndexOf("."));
                    // The stored name is the generated id, an underscore, the current UTC ticks
                    // and the original extension.
                    headPic = RaldatroKit.Lib.StrLib.Token.GenerateStringID() + "_" + DateTime.UtcNow.Ticks + format;
                    fileStore.Save(headPic, parametFileData.FileData, 0, parametFileData.FileData.Length);
                }

                // No profile yet: insert with the new picture name, or an empty string when
                // nothing was uploaded.
                if (braceletUserList.Count == 0)
                {
                    BraceletUserInfo braceletUser = new BraceletUserInfo();
                    braceletUser.UserId = login_id;
                    braceletUser.Name = Name;

                    braceletUser.Birthday = Birthday;
                    braceletUser.High = High;
                    braceletUser.Weight = Weight;
                    braceletUser.HeadPic = headPic;
                    braceletUser.Gender = Gender;
                    braceletUserRepo.Insert(braceletUser);
                    factory.GetUnitOfWork().Commit();
                    return Response.Success("ok_insert");
                }
                BraceletUserInfo braceletUserItem = braceletUserList[0];
                braceletUserItem.Name = Name;
                braceletUserItem.Birthday = Birthday;
                braceletUserItem.High = High;
                braceletUserItem.Weight = Weight;
                braceletUserItem.Gender = Gender;
                // headPic stays empty when nothing was uploaded, so the inner check keeps the
                // existing picture; the old file is deleted only after a new one has been saved.
                if (braceletUserItem.HeadPic != headPic)
                {
                    if (headPic != "")
                    {
                        if (!string.IsNullOrEmpty(braceletUserItem.HeadPic))
                            fileStore.Delete(braceletUserItem.HeadPic);
                        braceletUserItem.HeadPic = headPic;
                    }

                }

                braceletUserRepo.Update(braceletUserItem);
                factory.GetUnitOfWork().Commit();
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so callers still see the exception; a picture saved earlier
                // in this request is not removed here.
                Logger.Error(ex.Message, ex);
                throw;
            }
            // Reached only on the update path, because the insert path has already returned
            // ok_insert.
            return Response.Success("ok_update");
        }
    }
}
