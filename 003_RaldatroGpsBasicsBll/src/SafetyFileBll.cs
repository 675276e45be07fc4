/*
 * Keeps safety file records for devices, each tied to a phone number, a device MacId, and the
 * owner's place in the user sort hierarchy. A record is first created by phone through
 * VerifyPhone. MadetailedCommit later fills in its vehicle and owner details and binds it to the
 * device's user. SafetyFileList pages records that a customer may see by matching the customer id
 * against each record's ParentUrl, and shows the sort's department name. Pictures are stored
 * through the picture server, and their names are kept in the record's ext data under
 * caller-chosen keys. Each method resolves its own repository factory, and every write ends with a
 * unit-of-work Commit.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Generic;

using System.Linq;

namespace Raldatro.GpsBasicsBll
{
    public class SafetyFileBll
    {
        /// <summary>
        /// Checks run in this order: MacId already held by another record gives Safety_Exist, no
        /// user owning the MacId gives NoBuy, and an unknown data.Id gives NotExist. Only after all
        /// three pass are the fields copied and the record saved.
        /// </summary>
        public ApiErrDto MadetailedCommit(SafetyFileDto data)
        {
            Logger.Error("查看内容：" +data.ToJson(), null);
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repositoryFactory.CreateSafetyFile();
            // A record holding the same MacId with the same Id passes, so a record can be saved
            // again with its own device.
            var mm = rep.Query().Where(o => o.MacId == data.MacId).FirstOrDefault();
            if (mm != null)
            {
                if (mm.Id != data.Id)
                {
                    return ApiErrDto.Safety_Exist;
                }
            }

            var user = new GpsBasicsBll.UserInfo.GpsUserBll().LoadByMacid(data.MacId);
            if (user == null)
            {
                return ApiErrDto.NoBuy;
            }
            // ParentUrl lists the sort's ancestors, then the sort, then the user. With sort S,
            // ParentPath [A,B] and user U, this gives [A,B,S,U]. If the sort is not found, it is
            // just [U]. SafetyFileList matches custid against this list.
            var list = new List<Guid>();
            var panent = new GpsBasicsBll.UserSort.GpsUserSortBll().Load(user.SortID);
            if (panent != null)
            {
                list.AddRange(panent.ParentPath);
                list.Add(panent.Id);
            }
            list.Add(user.Id);

            var file = rep.Load(data.Id);
            if (file == null)
            {
                return ApiErrDto.NotExist;
            }
            // UserId receives the user's SortID, not the user's Id. SafetyFileList and
            // GetSafetyFile read it as a sort id.
            file.UserId = user.SortID;
            file.ParentUrl = list;
            file.Address = data.Address;
            file.CarBrand = data.CarBrand;
            file.CarColor = data.CarColor;
            file.CarType = data.CarType;
            file.DetailedAddress = data.DetailedAddress;
            file.IDNumber = data.IDNumber;
            file.FilingTime = data.FilingTime;
            file.FrameNumber = data.FrameNumber;
            file.InstallationPersonnel = data.InstallationPersonnel;
            // Phone is not copied, so the phone stored by VerifyPhone stays on the record.
            file.MacId = data.MacId;
            file.MotorNo = data.MotorNo;
            file.PlateNumber = data.PlateNumber;
            file.Remarks = data.Remarks;
            file.TimeBuying = data.TimeBuying;
            // The commit count returned by UpdateSafetyFile is not checked; Success is returned
            // regardless.
            this.UpdateSafetyFile(file);
            return ApiErrDto.Success;
        }

        /// <summary>
        /// Returns one page of records, newest AdditionTime first, with the total match count for
        /// paging.
        /// </summary>
        public LocationService.Dtos.OtherConfig.SafetyFileTableDto SafetyFileList(int page, int limit, DateTime beginTime, DateTime endTime, string searchInput,Guid custid)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repositoryFactory.CreateSafetyFile();
            // The window is capped at 31 days from beginTime: a span of 40 days ends at beginTime
            // plus 31 days. A reversed range is left as given.
            if (endTime.Subtract(beginTime).TotalDays>31)
            {
                endTime = beginTime.AddDays(31);
            }
            // Both time bounds are exclusive. The record must list custid in ParentUrl.
            System.Linq.Expressions.Expression<Func<SafetyFile, bool>> where = row => row.AdditionTime > beginTime && row.AdditionTime < endTime&&row.ParentUrl.Contains(custid);
            // A search of three or more characters replaces the whole filter: the time window is
            // dropped, and only the MacId substring and custid remain. Inputs of one or two
            // characters are ignored.
            if (!string.IsNullOrEmpty(searchInput)&&searchInput.Length>2)
            {
                where = row =>row.MacId.Contains(searchInput)&& row.ParentUrl.Contains(custid);
            }
            int resultCount = 0;
            System.Linq.Expressions.Expression<Func<SafetyFile, DateTime>> orderSelector = row => row.AdditionTime;


            // GetResult fills resultCount with the total number of matches, not the page size.
            var result = rep.Page()
                                             .Where(where)
                                             .OrderByDescending(orderSelector)
                                             .Size(limit)
                                             .GetResult(out resultCount, page);

            // Sorts for the whole page are loaded in one batch instead of once per row.
            var dic = LoadSortDictByIds(result.Select(o => o.UserId).ToArray());
            var resltlist = new List<LocationService.Dtos.OtherConfig.SafetyFileDefaultDto>();
            foreach (var item in result)
            {
                // The name stays empty when the record's sort is missing.
                var name = "";
                Raldatro.GpsModel.GpsUserSort user;
                if (dic.TryGetValue(item.UserId, out user))
                {
                    name = user.deptname;
                }
                // The dto's UserId carries the department name, not an id. Id uses the "n" format,
                // which is 32 hex digits without hyphens. AdditionTime is shifted by eight hours
                // before formatting.
                resltlist.Add(new LocationService.Dtos.OtherConfig.SafetyFileDefaultDto {
                    DetailedAddress=item.DetailedAddress,
                    InstallationPersonnel=item.InstallationPersonnel,
                    MacId=item.MacId,
                    MotorNo=item.MotorNo,
                    Phone=item.Phone,
                    PlateNumber=item.PlateNumber,
                    Remarks=item.Remarks,
                    TimeBuying=item.TimeBuying,
                    IDNumber=item.IDNumber,
                    AdditionTime=item.AdditionTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                    Address=item.Address,CarBrand=item.CarBrand,
                    CarColor=item.CarColor,
                    CarType=item.CarType,
                    FilingTime=item.FilingTime,
                    FrameNumber=item.FrameNumber,
                    UserId=name,
                    Id=item.Id.ToString("n")
                });
            }

            var dto = new LocationService.Dtos.OtherConfig.SafetyFileTableDto
            {
                rows=resltlist,
                totalCount=resultCount
            };
            return dto;


        }

        /// <summary>
        /// Maps sort id to sort for the given ids. Null results are skipped, so missing ids simply
        /// have no key.
        /// </summary>
        public Dictionary<Guid, GpsUserSort> LoadSortDictByIds(Guid[] userIds)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRep = repositoryFactory.CreateGpsUserSort();
            var users = gpsUserSortRep.Load(userIds);
            var dictionary = new Dictionary<Guid, GpsUserSort>();
            foreach (var user in users)
            {
                if (user == null)
                {
                    continue;
                }
                // The indexer is used instead of Add, so repeated ids overwrite rather than throw.
                dictionary[user.Id] = user;
            }
            return dictionary;
        }

        /// <summary>
        /// An existing phone returns that record's Id with Isexist 1. Otherwise a record holding
        /// only the phone is inserted and committed, and its Id is returned with Isexist 0.
        /// </summary>
        public LocationService.Dtos.OtherConfig.SafetyFilePhoneDto VerifyPhone(string phone)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repositoryFactory.CreateSafetyFile();

            var file = rep.Query().FirstOrDefault(o => o.Phone == phone);

            Guid idGuid = Guid.Empty;
            int isExist = 0;
            if (file != null)
            {
                idGuid = file.Id;
                isExist = 1;
            }
            else
            {
                var save = new SafetyFile
                {
                    Phone = phone
                };
                // The Id is read from the new object before Insert; this is the value the caller
                // later passes as data.Id.
                idGuid = save.Id;
                rep.Insert(save);
                repositoryFactory.GetUnitOfWork().Commit();
            }

            var outmodel = new LocationService.Dtos.OtherConfig.SafetyFilePhoneDto
            {
                Id = idGuid,
                Isexist = isExist
            };

            return outmodel;
        }

        /// <summary>
        /// Returns the records with this Id mapped to dtos, Phone included; an unknown Id gives an
        /// empty list.
        /// </summary>
        public List<SafetyFileDto> GetFormInfo(Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repositoryFactory.CreateSafetyFile();

            var file = rep.Query().Where(p => p.Id == id).ToList();
           return file == null ? new List<SafetyFileDto>() : file.Select(by => new SafetyFileDto { Address = by.Address, CarType = by.CarType,DetailedAddress=by.DetailedAddress, CarBrand = by.CarBrand, CarColor = by.CarColor, FilingTime = by.FilingTime, FrameNumber = by.FrameNumber, Id = by.Id, IDNumber = by.IDNumber, InstallationPersonnel = by.InstallationPersonnel, MacId = by.MacId, MotorNo = by.MotorNo, Phone = by.Phone, PlateNumber = by.PlateNumber, Remarks = by.Remarks, TimeBuying = by.TimeBuying }).ToList();
            
        }

        /// <summary>
        /// Compares against SafetyFile.UserId, which MadetailedCommit sets to a sort id. Returns
        /// null when nothing matches.
        /// </summary>
        public GpsModel.SafetyFile GetSafetyFile(Guid UserId)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repositoryFactory.CreateSafetyFile();

            var file = rep.Query().Where(p => p.UserId == UserId).FirstOrDefault();
            return file;
        }

        /// <summary>
        /// Returns the unit-of-work commit result; MadetailedCommit relies on this method to
        /// persist its changes.
        /// </summary>
        public int UpdateSafetyFile(SafetyFile file)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var safetyFileRep = repositoryFactory.CreateSafetyFile();

            safetyFileRep.Update(file);

            return repositoryFactory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// vco names the ext data slot for the picture. SingleOrDefault throws if more than one
        /// record shares the phone. A missing record or empty picData gives Exception.
        /// </summary>
        public ApiErrDto SafetyFileUplaodPicture(string phone, byte[] picData, string vco, string name)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repositoryFactory.CreateSafetyFile();

            var file = rep.Query().Where(p => p.Phone == phone).SingleOrDefault();
            OtherConfig.PictureServer pictureServer = new OtherConfig.PictureServer();
            string resStr = "";
            if (file == null)
            {
                return ApiErrDto.Exception;
            }
            if (picData.Length > 0)
            {
                // The new picture is saved before the old one in the same slot is deleted, and the
                // slot is then pointed at the new name. Success requires Commit to report at least
                // one change.
                resStr = pictureServer.SaveUserPic<SafetyFile>(picData, name);
                var fileIdInfo = file.GetExtDataInfo(vco);
                if (fileIdInfo != "")
                {
                    pictureServer.DeleteUserPic<SafetyFile>(fileIdInfo);
                }
                file.SetExtDataInfo(vco, resStr);
                rep.Update(file);
                return repositoryFactory.GetUnitOfWork().Commit() > 0 ? ApiErrDto.Success : ApiErrDto.Exception;
            }
            else
                return ApiErrDto.Exception;
        }

        /// <summary>
        /// For each key with a non-empty stored picture name, returns the key and a download URL
        /// built on login_url. Keys without a value are skipped. No record or null ExtData gives an
        /// empty list.
        /// </summary>
        public List<LocationService.Dtos.BetteryVConfig.DeviceTypeExtendDto> SafetyFileUpdatePicture(string phone, string login_url, string[] keys)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repositoryFactory.CreateSafetyFile();

            var file = rep.Query().Where(p => p.Phone == phone).SingleOrDefault();

            List<LocationService.Dtos.BetteryVConfig.DeviceTypeExtendDto> dto = new List<LocationService.Dtos.BetteryVConfig.DeviceTypeExtendDto>();
            if (file != null)
            {
                if (file.ExtData != null)
                {
                    foreach (var item in keys)
                    {
                        var value = file.GetExtDataInfo(item);
                        if (!string.IsNullOrEmpty(value))
                        {
                            // The result takes the form login_url, then
                            // /GetDataService.aspx?method=DownloadPolicyPhotoMax&fileName=, then
                            // the stored name inserted as is.
                            string PicUrl = string.Format("{0}/GetDataService.aspx?method=DownloadPolicyPhotoMax&fileName={1}", login_url, value);
                            dto.Add(new LocationService.Dtos.BetteryVConfig.DeviceTypeExtendDto()
                            {
                                Key = item,
                                Value = PicUrl
                            });
                        }
                    }
                }
            }
            return dto;
        }
    }
}
