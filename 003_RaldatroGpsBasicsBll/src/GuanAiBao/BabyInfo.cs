/*
 * Manages child records that are linked to GPS devices by macid, covering creation, editing,
 * deletion, head pictures, device binding and unbinding, and sending device commands. Each method
 * resolves an IRepositoryFactory from ServiceLocator, builds the repositories it needs, changes
 * entities and commits through the factory's unit of work, often returning the commit result as
 * its status. The validation methods return 200 on success or a negative or 500 code, using the
 * private code fields. IsUser and IsUserSort are checks that also write: when a lookup fails they
 * clear stale macids or delete account rows. Binding validates the device and ownership, may move
 * the device with GpsUserBll.MoveGpsUserInfo, then calls BoundMacid; UnBoundMacid moves the device
 * to its earlier group and clears OldParentID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.GuanAibao;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Advertisings;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Framework.FileStore;
using Raldatro.EquipmentCommand;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    /// <summary>
    /// Holds no state apart from the constant-like error code fields, so every call does its own
    /// repository lookups and commits.
    /// </summary>
    public class BabyInfo
    {
        /// <summary>
        /// 根据宝贝绑定的MACID获取用户信息
        /// </summary>
        /// <param name="macid">MACID编码</param>
        public GpsUser GetUserByMacid(string macid)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser> gpsUserRepository = lg.CreateGpsUser();

            // Returns null when no device row has this macid; if several rows match, the first in
            // query order is returned.
            var info = gpsUserRepository.Query().FirstOrDefault(o => o.macid == macid);

            return info;
        }

        /// <summary>
        /// 根据macid获取宝贝
        /// </summary>
        /// <param name="macid">设备编码</param>
        public Baby GetBabyByMacid(string macid)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby> gpsUserRepository = lg.CreateBaby();

            // Null when no baby holds this macid; the comparison is exact, so an empty macid
            // matches every baby whose macid was cleared to an empty string.
            var info = gpsUserRepository.Query().FirstOrDefault(o => o.Macid == macid);

            return info;
        }

        /// <summary>
        /// 根据ID获取用户
        /// </summary>
        /// <param name="login_id">用户ID</param>
        private User QueryAccountId(Guid login_id)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<User> gpsUserRepository = lg.CreateUser();
            // Maps a login account id to the User row whose Id keys the baby table; returns null
            // when the account has no User row.
            return gpsUserRepository.Query().FirstOrDefault(o => o.AccountId == login_id);
        }

        /// <summary>
        /// 根据UserId获取用户拥有多少个宝贝
        /// </summary>
        /// <param name="id">用户的Id</param>
        private IEnumerable<Baby> QueryUserId(Guid id)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby> gpsUserRepository = lg.CreateBaby();
            // ToList materializes the result, so callers can enumerate it several times (Count,
            // Where, ToList) without re-querying.
            return gpsUserRepository.Query().Where(o => o.UserId == id).ToList();
        }

        /// <summary>
        /// 根据ID返回宝贝
        /// </summary>
        /// <param name="id">宝贝ID</param>
        public Baby Get(Guid id)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby> gpsUserRepository = lg.CreateBaby();
            // Primary-key load; most callers use the result directly, so the id is expected to
            // exist.
            return gpsUserRepository.Load(id);
        }

        /// <summary>
        /// 宝贝存在且不属于该登录账户时为true
        /// </summary>
        /// <param name="id">宝贝ID</param>
        /// <param name="accountId">登录账户ID</param>
        public bool IsOthersBaby(Guid id, Guid accountId)
        {
            var owner = new UserInfo().GetByAccountId(accountId);
            var baby = Get(id);
            // Example: the baby exists and the account has no User row gives true; a missing baby
            // always gives false, whoever the account is.
            return baby != null && (owner == null || baby.UserId != owner.Id);
        }

        /// <summary>
        /// 验证是否GPS用户
        /// </summary>
        /// <returns></returns>
        public bool IsUser(string macid)
        {
            GpsUser info = new GpsUserBll().LoadByMacid(macid);
            #region 清除宝贝的macid
            // A macid with no GPS user is treated as stale: every baby still holding it has its
            // macid reset to empty and the change is committed.
            if (info == null)
            {
                IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                IRepository<Baby> gpsUserRepository = lg.CreateBaby();
                var query = gpsUserRepository.Query().Where(row => row.Macid == macid).ToList();
                foreach (var row in query)
                {
                    row.Macid = string.Empty;
                    gpsUserRepository.Update(row);
                }
                // Commits even when no baby matched; the commit result is discarded.
                lg.GetUnitOfWork().Commit();
            }
            #endregion
            // True only when a GPS user exists for the macid; on false the clean-up above has
            // already run.
            return info != null ? true : false;
        }

        /// <summary>
        /// 在用户表中是否不存在,不存在时清除对应的关爱宝用户
        /// </summary>
        /// <returns></returns>
        private bool IsUserSort(Guid accountid)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort> GpsUserSorts = lg.CreateGpsUserSort();
            // Loads the group by the given id; callers pass either a login account id or a
            // device's SortID, so both are looked up as group ids.
            var GpsUserSort = GpsUserSorts.Load(accountid);

            // When the group is missing, every User row whose AccountId equals this id is deleted
            // and committed.
            if (GpsUserSort == null)
            {
                IRepository<User> GuanAibaoUser = lg.CreateUser();
                var GuanAibaoUsers = GuanAibaoUser.Query().Where(row => row.AccountId == accountid);
                foreach (var item in GuanAibaoUsers)
                {
                    GuanAibaoUser.Delete(item);
                }
                lg.GetUnitOfWork().Commit();
            }
            // Inverted sense: true means the group does not exist and the clean-up ran.
            return GpsUserSort != null ? false : true;
        }

        /// <summary>
        /// Status codes returned by the validation methods; 200 is success and -1, -11 and 500
        /// appear as literals.
        /// </summary>
        private int MacidInfoErr = -3; //MACID不存在
        private int UserNonExistent = -7; //用户不存在
        private int AlreadyUse = -9; //已经使用
        private int MacidPassErr = -10; //MACID ,或密码错误

        /// <summary>
        /// 验证MACID,密码,
        /// </summary>
        /// <param name="macid">MACID</param>
        /// <param name="login_id">用户Id</param>
        public int validateMacid(string macid, Guid login_id)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort> GpsUserSorts = lg.CreateGpsUserSort();
            GpsUserBll bll = new GpsUserBll();

            // Starts at 200 and is only replaced by an early return, so reaching the end means
            // every check passed.
            int num = 200;
            // Fails with -3 when the device is missing; IsUser has already cleared the macid from
            // any baby.
            if (!IsUser(macid))
                return num = MacidInfoErr;

            // The login id itself must exist as a group; if not, the matching User rows are
            // deleted and -7 is returned.
            if (IsUserSort(login_id))
                return num = UserNonExistent;

            // Loads the device a second time to read its group id; IsUser succeeded, so it exists
            // unless removed in between.
            Guid sortId = bll.LoadByMacid(macid).SortID;
            if (IsUserSort(sortId))
                return num = UserNonExistent;

            // Group grade must be strictly above 8: grade 8 returns -9, grade 9 passes with 200.
            if (!(GpsUserSorts.Load(sortId).grade > 8))
                return num = AlreadyUse;
            return num;

        }


        /// <summary>
        /// 验证mac,密码(验证成功后会将设备转移到"关爱宝oem"的分组下，并绑定到对应的宝贝上)
        /// </summary>
        /// <param name="macid">mac</param>
        /// <param name="pass">密码</param>
        /// <param name="babyid">宝贝Id</param>
        public int validateMacidPassAndBayBoundMac(Guid loginid, string macid, string pass, Guid babyid)
        {
            int num = 200;
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort> GpsUserSorts = lg.CreateGpsUserSort();

            IRepository<GpsUser> GpsUsers = lg.CreateGpsUser();
            // Looks up the device by macid directly rather than through IsUser, so no stale macid
            // clean-up happens here.
            var GpsUser = GpsUsers.Query().FirstOrDefault(row => row.macid == macid);
            if (GpsUser == null)
                return num = MacidInfoErr;
            // Exact, case-sensitive comparison of the stored password with the supplied one.
            if (!GpsUser.pass.Equals(pass))
                return num = MacidPassErr;
            GpsUserSort uservort = GpsUserSorts.Load(GpsUser.SortID);
            //判断分组是否存在
            if (IsUserSort(GpsUser.SortID))
                return num = UserNonExistent;
            // A non-empty oldParentID means the device was already moved from another group, so it
            // counts as in use (-9).
            if (GpsUser.oldParentID != null && GpsUser.oldParentID != Guid.Empty)
                return num = AlreadyUse;
            // Resolves the login account to its User row; that row's Id is the owner key on the
            // baby table.
            Guid userSortID = QueryAccountId(loginid).Id;
            var baby = QueryUserId(userSortID);
            // 500 when the user owns no babies, -1 when babyid is not among them.
            if (baby.Count() < 1) return num = 500;
            if (baby.Where(o => o.Id == babyid).Count() < 1)
                return num = -1;

            //判断登录用户与mac对应的拥有者是否一致，一致则继续进行后续操作
            if (GpsUser.SortID == loginid)
            {
                var boby = baby.ToList();
                foreach (var item in boby)
                {
                    // If any of the user's babies already carries this macid, returns -11 without
                    // binding.
                    if (item.Macid != macid)
                        continue;
                    else
                        return num = -11; //该设备已经绑定宝贝
                }
                // BoundMacid returns the commit result; a positive value becomes 200, anything
                // else 500.
                return num = BoundMacid(macid, babyid) > 0 ? 200 : 500;
            }

            

            GpsUserBll bll = new GpsUserBll();

            // Moves the device with the login id as the target before binding; only
            // ArgumentOutOfRangeException is turned into 500, and other exceptions reach the
            // caller.
            try
            {
                bll.MoveGpsUserInfo(loginid, macid);
            }
            catch (ArgumentOutOfRangeException e)
            {
                Logger.Error("验证设备与密码，并转移设备到用户下绑定到baby", e);

                return num = 500;
            }
            // Binding happens after the move has been done, so a failed commit here returns 500
            // while the device stays moved.
            num = BoundMacid(macid, babyid);
            if (num > 0)
            {
                num = 200;
            }
            else
            {
                num = 500;
            }

            return num;
        }


        /// <summary>
        /// 绑定宝贝与设备macid
        /// </summary>
        /// <param name="macid">macid</param>
        /// <param name="babyid">宝贝</param>
        private int BoundMacid(string macid, Guid babyid)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby> Babys = lg.CreateBaby();

            // Loads the baby through Get, sets its macid and commits; callers read a positive
            // commit result as success.
            Baby baby = Get(babyid);
            baby.Macid = macid;
            Babys.Update(baby);
            return lg.GetUnitOfWork().Commit();
        }
        /// <summary>
        /// 解绑Macid并转移原组
        /// </summary>
        /// <param name="macid">macid</param>
        /// <param name="babyid">宝贝</param>
        public int UnBoundMacid(string macid, Guid babyid,Guid loginId)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort> gpsUserSorts = lg.CreateGpsUserSort();
            IRepository<Baby> Babys = lg.CreateBaby();
            Baby baby = Babys.Load(babyid);
            // Unbinding requires the supplied macid to match the baby's current one, otherwise -1.
            if (baby.Macid != macid)
                return -1;
            //判断是否用户,有则返回修改，无则返回错误码
            if (!IsUser(macid))
                return MacidInfoErr;
            //修改GPS设备的分组
            GpsUserBll gpsbll = new GpsUserBll();
            GpsUser gpsUser = gpsbll.LoadByMacid(macid);
            GpsUserSort gpsUserSort = gpsUserSorts.Load(gpsUser.SortID);
            #region 获取当前用户设备原始分组
            GpsUserSort oldSort = null;
            try
            {
                // The target group is the stored oldParentID when set, otherwise the parent of the
                // device's current group.
                if (gpsUser.oldParentID != null && gpsUser.oldParentID != Guid.Empty)
                {
                    oldSort = gpsUserSorts.Load(gpsUser.oldParentID.Value);
                }
                else
                {
                    oldSort = gpsUserSorts.Load(gpsUserSort.ParentID);
                }
            }
            catch(Exception e)
            {
                Logger.Error(e.Message, e);
                // On any load error the target falls back to the current group, which makes the
                // move check below skip the move.
                oldSort = gpsUserSort;
            }

            #endregion
            // Moves only when a target was found and it differs from the current group (or the
            // current group is missing).
            if (oldSort != null && (gpsUserSort == null || oldSort.Id != gpsUserSort.Id))
            {
                try
                {
                    var gpsGroup = gpsbll.MoveGpsUserInfo(oldSort.Id, macid);//转移设备
                }
                catch (ArgumentOutOfRangeException e)
                {
                    Logger.Error("宝贝解绑macid", e);
                    return 500;
                }
            }
            // Clears the baby's macid and the device's OldParentID, then commits once; the commit
            // result is the return value.
            baby.Macid = "";
            Babys.Update(baby);
            gpsbll.ClearOldParentID(macid);
            return lg.GetUnitOfWork().Commit();
        }
        /// <summary>
        /// 更新头像
        /// </summary>
        /// <param name="file">上传的图片</param>
        /// <param name="id">宝贝的id</param>
        public int UpdateHead(ParametFileData file, Guid id)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby> Babys = lg.CreateBaby();
            // Stays empty when no file is supplied, which leaves the existing picture unchanged.
            string guid = "";
            #region 处理图片

            if (file != null)
            {
                guid = SaveUserPic(file.FileData, file.FileName);
            }
            #endregion

            Baby baby = Get(id);
            // Replaces the picture only when a new file was saved: the old stored file is deleted
            // and the new name recorded. With no file, the baby is still updated and committed
            // with no changes.
            if (baby.BabyPic != guid)
            {
                if (guid != "")
                {
                    DeleteUserPic(baby.BabyPic);
                    baby.BabyPic = guid;
                }


            }
            Babys.Update(baby);
            return lg.GetUnitOfWork().Commit();

        }
        /// <summary>
        /// 宝贝列表及宝贝详细信息
        /// </summary>
        /// <param name="userid">用户Id</param>
        /// <param name="login_url">Url</param>
        /// <param name="mds">密钥</param>
        public List<BabyListDto> GetList(Guid userid, string login_url, string mds)
        {
            GpsUserBll gpu = new GpsUserBll();
            UserInfo u = new UserInfo();
            User user = u.GetByAccountId(userid);//找到该用户根据登录用户的id
            // Babies of the account's User row, newest AddTime first.
            List<Baby> baby = QueryUserId(user.Id).OrderByDescending(o => o.AddTime).ToList();
            List<BabyListDto> list = new List<BabyListDto>();
            foreach (var item in baby)
            {
                var gpsequipment = new GpsEquipmentBll().LoadOrDefaultNull(item.Macid);
                // Skips the SIM lookup for babies with no bound device.
                GpsUser macUser = string.IsNullOrEmpty(item.Macid) ? null : gpu.LoadByMacid(item.Macid);
                // IsAppSend is fixed at "0" and SMS at empty; the picture URL joins login_url, the
                // download path, the stored file name and mds.
                list.Add(new BabyListDto
                {
                    Id = item.Id,
                    BabyName = item.BabyName,
                    BabyPic = string.IsNullOrEmpty(item.BabyPic) ? "" : (login_url + @"/GetDateServices.asmx/GetDate?method=DownGuanAiBaoBabyPic&filename=" + item.BabyPic + "&mds=" + mds),
                    Gender = item.Gender.ToString(),
                    Macid = item.Macid,
                    IsAppSend = "0",
                    SMS = "",
                    SIM = macUser == null ? "" : macUser.sim,
                    VehicleType = gpsequipment == null ? "" : gpsequipment.macname.TrimNull(),
                });
            }
            return list;
        }


        /// <summary>
        /// 返回宝贝信息
        /// </summary>
        /// <param name="id">宝贝Id</param>
        /// <param name="login_url">Url</param>
        /// <param name="mds">密钥</param>
        /// <returns></returns>
        public BabyInfoDto GetBabyInfo(Guid id, string PicUrl, string login_url, string mds)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby> Babys = lg.CreateBaby();
            Baby baby = Babys.Load(id);
            string sim = "";
            var gpsequipment = new GpsEquipmentBll().LoadOrDefaultNull(baby.Macid);
            // SIM stays empty when no GPS user exists for the baby's macid.
            GpsUser gpsUser = new BabyInfo().GetUserByMacid(baby.Macid);
            if (gpsUser != null)
                sim = gpsUser.sim;

            // PicUrl is a format string: {0} receives login_url, {1} the stored picture name and
            // {2} mds.
            return new BabyInfoDto
            {
                Id = baby.Id,
                BabyName = baby.BabyName,
                BabyPic = string.IsNullOrEmpty(baby.BabyPic) ? "" : string.Format(PicUrl, login_url, baby.BabyPic, mds),
                Gender = (int)baby.Gender,
                Macid = baby.Macid,
                Weight = baby.Weight,
                Height = baby.Height,
                Description = baby.Description,
                SIM = sim,
                VehicleType = gpsequipment == null ? "" : gpsequipment.macname.TrimNull(),
            };


        }


        /// <summary>
        /// 保存宝贝信息
        /// </summary>
        /// <param name="babyname">宝贝名称</param>
        /// <param name="birthday">生日</param>
        /// <param name="gender">性别</param>
        /// <param name="height">高度</param>
        /// <param name="weight">体重</param>
        /// <param name="loginid">保存宝贝时需要的用户Id</param>
        public Dictionary<int, Guid> InsertBaby(string babyname, DateTime birthday, GenderEnum gender, int height, double weight, Guid loginid, string description)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby> Babys = lg.CreateBaby();
            Baby baby = new Baby();
            User user = QueryAccountId(loginid);

            baby.BabyName = babyname;
            // A birthday is stored only when later than 1970-01-01 (parsed with the current
            // culture); e.g. default(DateTime) is ignored and Birthday keeps its entity default.
            if (birthday > DateTime.Parse("1970-1-1"))
            {
                baby.Birthday = birthday;
            }
            baby.Gender = gender;
            baby.Height = height;
            baby.Weight = weight;
            baby.Description = description;
            // Ownership comes from the login account's User row, so an account without one cannot
            // add babies.
            baby.UserId = user.Id;
            Babys.Insert(baby);
            int i = lg.GetUnitOfWork().Commit();
            // Single-entry map: the key is the commit result and the value is the new baby's Id as
            // read after the commit.
            Dictionary<int, Guid> kk = new Dictionary<int, Guid>();
            kk.Add(i, baby.Id);
            return kk;
        }


        /// <summary>
        /// 修改宝贝信息
        /// </summary>
        /// <param name="babyname">宝贝名称</param>
        /// <param name="birthday">生日</param>
        /// <param name="gender">性别</param>
        /// <param name="height">高度</param>
        /// <param name="weight">体重</param>
        /// <param name="id">宝贝Id</param>
        public int UpdateInfo(string babyname, DateTime birthday, GenderEnum gender, int height, double weight, Guid id, string description)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby> Babys = lg.CreateBaby();
            Baby baby = Get(id);

            baby.BabyName = babyname;
            // Same 1970 cut-off as InsertBaby: an earlier or default date leaves the stored
            // birthday unchanged rather than clearing it.
            if (birthday > DateTime.Parse("1970-1-1"))
            {
                baby.Birthday = birthday;
            }
            baby.Gender = gender;
            baby.Height = height;
            baby.Weight = weight;
            baby.Description = description;

            Babys.Update(baby);
            return lg.GetUnitOfWork().Commit();
        }



        /// <summary>
        /// 删除宝贝信息
        /// </summary>
        /// <param name="id">宝贝Id</param>
        public int DeleteBaby(Guid id)
        {
            IRepositoryFactory lg = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby> Babys = lg.CreateBaby();
            Baby baby = Get(id);
            // A bound device has its OldParentID cleared before the baby is deleted; the device is
            // not moved out of its current group.
            if (!string.IsNullOrEmpty(baby.Macid))
            {
                new GpsUserBll().ClearOldParentID(baby.Macid);
            }

            Babys.Delete(baby);
            return lg.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 发送获取位置命令的方法
        /// </summary>
        public void SetLocationCmd(Guid id)
        {
            CommandBll commandBll = new CommandBll();
            Baby baby = Get(id);
            // Sends the CALLTHEROLL command to the baby's macid as stored, which may be empty.
            commandBll.SendCmd(Raldatro.EquipmentCommand.CommandTypeEnum.CALLTHEROLL, baby.Macid);
        }

        /// <summary>
        /// 发送铃声设定命令的方法
        /// </summary>
        public void SetRingDownCmd(Guid id)
        {
            CommandBll commandBll = new CommandBll();
            Baby baby = Get(id);
            // Same pattern as SetLocationCmd with the ring setting command type.
            commandBll.SendCmd(Raldatro.EquipmentCommand.CommandTypeEnum.铃声设定, baby.Macid);
        }





        /// <summary>
        /// 删除头像图片
        /// </summary>
        /// <param name="userPic">图片路径</param>
        private bool DeleteUserPic(string userPic)
        {
            IFileStoreFactory lg = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            IFileStore fileStore = lg.CreateFileStore<Baby>();
            fileStore.Delete(userPic);
            // Returns true whatever the store's Delete does.
            return true;
        }

        /// <summary>
        /// 保存图片信息
        /// </summary>
        /// <param name="data">Byte数据集</param>
        /// <param name="UpFileName">上传文件名称</param>
        private string SaveUserPic(Byte[] data, string UpFileName)
        {
            IFileStoreFactory lg = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            IFileStore fileStore = lg.CreateFileStore<Baby>();
            // The extension is taken from the last dot: "photo.jpg" gives ".jpg" and a stored name
            // of "<new guid>.jpg"; a name with no dot gives a bare guid.
            int dotIndex = UpFileName.LastIndexOf(".");
            string itype = dotIndex >= 0 ? UpFileName.Substring(dotIndex) : "";//扩展文件名
            string fileName = string.Format("{0}{1}", Guid.NewGuid(), itype);//使用Guid更新数据库
            // The whole byte array is written, and the generated name is returned to become the
            // baby's BabyPic.
            fileStore.Save(fileName, data, 0, data.Length);
            return fileName;
        }
    }
}
