/*
 * Reads and edits user profiles and keeps their pictures in the User file store. GetByAccountId
 * returns the profile for an account, creating and committing a default one from the GpsUserSort
 * record when none exists. Update saves a new picture if one is given, sets the name, swaps the
 * stored picture only when a differently named one was saved, and commits. GetUserPic returns
 * picture bytes by stored name.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsModel;
using Raldatro.GpsModel.GuanAibao;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    /// <summary>
    /// 用户资料类
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 根据AccountId获取用户信息
        /// </summary>
        public User GetByAccountId(Guid accountId)
        {
            var repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repository.CreateUser();
            var dr = repo.Query().FirstOrDefault(o => o.AccountId == accountId);
            // With no profile but a GpsUserSort record, a profile is built with that username, an
            // empty picture, GenderEnum.Male and the current UTC time as birthday and add time. If
            // neither record exists, null is returned.
            if (dr == null)
            {
                var userRepo = repository.CreateGpsUserSort();
                var userInfo = userRepo.Load(accountId);
                if (userInfo != null)
                {
                    dr = new User()
                    {
                        Id = Guid.NewGuid(),
                        AccountId = accountId,
                        UserName = userInfo.username,
                        UserPic = "",
                        Gender = GenderEnum.Male,
                        Birthday = DateTime.UtcNow,
                        AddTime = DateTime.UtcNow
                    };
                    repo.Insert(dr);
                    repository.GetUnitOfWork().Commit();
                }
            }

            return dr;
        }
        /// <summary>
        /// 编辑个人资料
        /// </summary>
        /// <param name="file">用户头像文件实体</param>
        /// <param name="username">用户昵称</param>
        /// <param name="id">用户id</param>
        /// <returns>状态码</returns>
        public int Update(GpsModel.Responses.ParametFileData file, string username, Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repositoryFactory.CreateUser();
            var userPic = "";
            Logger.DebugFormat($"{file}:{username}:{id}");
            if (file != null)
            {
                userPic = SaveUserPic(file.FileData, file.FileName);
            }
            var dr = repo.Load(id);
            dr.UserName = username;
            // The old picture is deleted and replaced only when a new one was saved under a
            // different name. Without a file, the username is still updated and the existing
            // picture is kept.
            if (dr.UserPic != userPic && userPic != "")
            {
                DeleteUserPic(dr.UserPic);//删除mongo用户图片
                dr.UserPic = userPic;
            }

            repo.Update(dr);
            return repositoryFactory.GetUnitOfWork().Commit();
        }
        /// <summary>
        /// 删除用户在mongodb中的历史头像图片
        /// </summary>
        private bool DeleteUserPic(string userPic)
        {
            var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var fileStore = fileStoreFactory.CreateFileStore<User>();
            fileStore.Delete(userPic);
            // It returns true whatever Delete did.
            return true;
        }
        /// <summary>
        /// 根据名称获取图片数据byte[]类型
        /// </summary>
        public byte[] GetUserPic(string userPic)
        {
            var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var fileStore = fileStoreFactory.CreateFileStore<User>();
            return fileStore.Get(userPic);
        }
        /// <summary>
        /// 保存用户图像到mongodb中,返回文件名 
        /// </summary>
        private string SaveUserPic(byte[] data, string UpFileName)
        {
            var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var fileStore = fileStoreFactory.CreateFileStore<User>();
            var type = UpFileName.Substring(UpFileName.LastIndexOf("."));//文件类型截取
            //文件名称规则----->唯一编号_日期+文件类型
            var MongoFileName = $"{Guid.NewGuid().ToString("N")}_{DateTime.UtcNow:yyyyMMddHHmmss}{type}";
            fileStore.Save(MongoFileName, data, 0, data.Length);
            return MongoFileName;//返回唯一编号
        }
    }
}
