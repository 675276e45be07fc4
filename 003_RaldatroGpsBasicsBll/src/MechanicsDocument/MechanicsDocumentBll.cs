/*
 * Manages mechanics documents for vehicles: adding, listing, reading, editing and deleting them,
 * and setting or reading their nested vehicle-info and operating-proof sections. Each method gets
 * the repository factory from the service locator and the document repository from it. Each write
 * ends with a unit-of-work commit, where a positive result maps to OK and anything else to
 * SaveFailed. Adding stores a ParentUrl made from the unit's ParentPath plus the unit itself, and
 * listing keeps documents whose ParentUrl contains the given id. Plate numbers are kept unique on
 * add and modify, and names for the creator and the unit come from GpsUserSortBll.GetDict.
 */
using Raldatro.Framework.Data;
using Raldatro.GpsBasicsBll.Statistics;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.MechanicsDocument;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.MechanicsDocumentDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.MechanicsDocument
{
    /// <summary>
    /// Holds no state, and each method gets its own factory and repository.
    /// </summary>
    public class MechanicsDocumentBll
    {
        public ApiErrDto MachineZHAdd(MechanicsDocumentDto data,Guid loginid)
        {
            var _mechanicsDocumentService = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            // An empty UnitId is rejected before any lookup is made.
            if (data.UnitId == Guid.Empty) return ApiErrDto.PermissionsErr;

            var _unitbll = _mechanicsDocumentService.CreateGpsUserSort();
            var val = _unitbll.Query().Where(o => o.Id == data.UnitId).FirstOrDefault();
            // Appending the unit's own Id to its ParentPath forms the stored ParentUrl. For
            // example, unit U with ParentPath [A, B] gives [A, B, U], so a later list for A, B or
            // U includes the document.
            var list1 = val.ParentPath.ToList();
            list1.Add(val.Id);
            return ActivateFile(data, loginid, list1);
        }
        /// <summary>
        /// Checks that the plate is unique across all documents, then maps the DTO, stamps the
        /// creator and path, and inserts. A duplicate plate returns NumberRepeat and writes
        /// nothing.
        /// </summary>
        private ApiErrDto ActivateFile(MechanicsDocumentDto data, Guid loginid,List<Guid> parentUrl)
        {
            var _mechanicsDocumentService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var servervehicles = _mechanicsDocumentService.CreateVehiclesMechanicsDocument();
            var svl = servervehicles.Query().Where(o => o.PlateNumber == data.PlateNumber).FirstOrDefault();
            if (svl != null) return ApiErrDto.NumberRepeat;
            var model = data.MapTo<VehiclesMechanicsDocument>();
            model.AddPeople = loginid;
            model.ParentUrl = parentUrl;
            servervehicles.Insert(model);
            return _mechanicsDocumentService.GetUnitOfWork().Commit() > 0 ? ApiErrDto.OK : ApiErrDto.SaveFailed;
        }
        /// <summary>
        /// An unknown id returns SaveFailed. The pictures stored under the keys pic1 and pic2 are
        /// deleted through PictureServer, and an empty key is skipped.
        /// </summary>
        public ApiErrDto MachineZHDelete(Guid id)
        {
            var _mechanicsDocumentService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var servervehicles = _mechanicsDocumentService.CreateVehiclesMechanicsDocument();
            var vmd = servervehicles.Load(id);
            if (vmd == null) return ApiErrDto.SaveFailed;

            //删除图片
            GpsBasicsBll.OtherConfig.PictureServer bll = new OtherConfig.PictureServer();
            var pic1 = vmd.GetPhotoDicInfo("pic1");
            if(!string.IsNullOrEmpty(pic1))
            bll.DeleteUserPic<VehiclesMechanicsDocument>(pic1);
            var pic2 = vmd.GetPhotoDicInfo("pic2");
            if (!string.IsNullOrEmpty(pic2))
                bll.DeleteUserPic<VehiclesMechanicsDocument>(pic2);

            // The row is deleted only after both picture deletions have been issued.
            servervehicles.Delete(vmd);

            return _mechanicsDocumentService.GetUnitOfWork().Commit() > 0 ? ApiErrDto.OK : ApiErrDto.SaveFailed;
          
        }
        private IPageWhere<VehiclesMechanicsDocument> SearchWhere(IPageWhere<VehiclesMechanicsDocument> pageWhere, int searchT, string searchInput)
        {
            if (!string.IsNullOrEmpty(searchInput) && searchInput.Length > 2)
            {
                switch (searchT)
                {
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                    case 4:
                        break;
                }
            }
            return pageWhere;
        }
        /// <summary>
        /// Search text is applied only when it is longer than two characters. "ab" is ignored,
        /// while "abc" matches any document whose Macid or PlateNumber contains it.
        /// </summary>
        public MechanicsTableDto MachineZHList(Guid custid,int page, int limit, string searchInput, int searchT)
        {
            var _unitService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var fewksbll = _unitService.CreateVehiclesMechanicsDocument();
            var pageWhere = fewksbll.Page().Where(row =>row.ParentUrl.Contains(custid));
            if (!string.IsNullOrEmpty(searchInput) && searchInput.Length>2)
            {
                pageWhere=pageWhere.Where(row => row.Macid.Contains(searchInput) || row.PlateNumber.Contains(searchInput));
            }
            int total = 0;
            // GetResult fills total through ref with the full match count, and returns only the
            // requested page of `limit` rows, newest first.
            IList<VehiclesMechanicsDocument> res = pageWhere.OrderByDescending(row => row.AddTime).Size(limit).GetResult(ref total, page);
            List<Guid> users = new List<Guid>();
            // Creator ids and unit ids are merged so that a single GetDict call resolves both. An
            // id missing from the result leaves its name empty.
            users.AddRange(res.Select(o => o.AddPeople).ToArray());
            users.AddRange(res.Select(o => o.UnitId).ToArray());
            var _gpsUserSortbll = new GpsUserSortBll();
            var dict=_gpsUserSortbll.GetDict(users.ToArray());

            List<MechanicsDefaultDto> list = new List<MechanicsDefaultDto>();
            foreach(var vmd in res)
            {
                string AddName = "";
                string UnitName = "";
                GpsUserSort user;
                if(dict.TryGetValue(vmd.AddPeople,out user))
                {
                    AddName = user.deptname;
                }
                GpsUserSort unit;
                if(dict.TryGetValue(vmd.UnitId,out unit))
                {
                    UnitName = unit.deptname;
                }

                // The display time is the stored time plus a fixed 8 hours, so 16:00 shows as
                // 00:00 of the next day. The "n" format writes the Id as 32 hex digits without
                // hyphens.
                list.Add(new MechanicsDefaultDto
                {
                    AddPeople =AddName,
                    AddTime = vmd.AddTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                    Id = vmd.Id.ToString("n"),
                    PlateNumber = vmd.PlateNumber,
                    Macid = vmd.Macid,
                    Mailbox = vmd.Mailbox,
                    MechanicalType = vmd.MechanicalType,
                    OwnerName = vmd.OwnerName,
                    OwnerTel = vmd.OwnerTel,
                    PostalAddress = vmd.PostalAddress,
                    Remarks = vmd.Remarks,
                    UnitName = UnitName
                });
            }
            MechanicsTableDto mtd = new MechanicsTableDto
            {
                rows = list,
                totalCount = total
            };
            return mtd;
        }
        /// <summary>
        /// Returns null for an unknown id. The vehicle-info and operating getters return an empty
        /// DTO instead.
        /// </summary>
        public MechanicsDefaultDto MachineZHsingle(Guid id)
        {
            var _mechanicsDocumentService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var servervehicles = _mechanicsDocumentService.CreateVehiclesMechanicsDocument();
            var svl = servervehicles.Load(id);
            if (svl == null) return null;
            List<Guid> users = new List<Guid>();
            users.Add(svl.AddPeople);
            users.Add(svl.UnitId);
            var _gpsUserSortbll = new GpsUserSortBll();
            // One GetDict call resolves both the creator and the unit, as in the list method.
            var dict = _gpsUserSortbll.GetDict(users.ToArray());
            string AddName = "";
            string UnitName = "";
            GpsUserSort user;
            if (dict.TryGetValue(svl.AddPeople, out user))
            {
                AddName = user.deptname;
            }
            GpsUserSort unit;
            if (dict.TryGetValue(svl.UnitId, out unit))
            {
                UnitName = unit.deptname;
            }
            return new MechanicsDefaultDto {
                AddPeople = AddName,
                AddTime = svl.AddTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                Id = svl.Id.ToString("n"),
                PlateNumber = svl.PlateNumber,
                Macid = svl.Macid,
                Mailbox = svl.Mailbox,
                MechanicalType = svl.MechanicalType,
                OwnerName = svl.OwnerName,
                OwnerTel = svl.OwnerTel,
                PostalAddress = svl.PostalAddress,
                Remarks = svl.Remarks,
                UnitName = UnitName
            };
        }
        /// <summary>
        /// Only the fields set below change. UnitId, ParentUrl, AddPeople and AddTime keep their
        /// stored values.
        /// </summary>
        public ApiErrDto MachineZHModify(Guid id, MechanicsDocumentDto data)
        {
            var _mechanicsDocumentService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var servervehicles = _mechanicsDocumentService.CreateVehiclesMechanicsDocument();
            var svl = servervehicles.Load(id);
            if (svl == null) return ApiErrDto.SaveFailed;
            // CheckUser leaves out this record, so saving with its current plate does not count as
            // a repeat.
            if (CheckUser(data.PlateNumber, svl.Id)) return ApiErrDto.NumberRepeat;
            svl.OwnerName = data.OwnerName;
            svl.OwnerTel = data.OwnerTel;
            svl.PostalAddress = data.PostalAddress;
            svl.Mailbox = data.Mailbox;
            svl.Remarks = data.Remarks;
            svl.Macid = data.Macid;
            svl.PlateNumber = data.PlateNumber;
            svl.MechanicalType = data.MechanicalType;
            servervehicles.Update(svl);
            return _mechanicsDocumentService.GetUnitOfWork().Commit() > 0 ? ApiErrDto.OK : ApiErrDto.SaveFailed;
        }
        /// <summary>
        /// Returns true when some other document, one whose Id is not userid, already has the plate
        /// passed as sex.
        /// </summary>
        private bool CheckUser(string sex, Guid userid)
        {
            var _mechanicsDocumentService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var servervehicles = _mechanicsDocumentService.CreateVehiclesMechanicsDocument();
            int i =servervehicles.Query().Where(row => row.PlateNumber == sex && row.Id != userid).Count();
            return i > 0 ? true : false;
        }

        /// <summary>
        /// Replaces the whole VehicleInfo section with a fresh object mapped from the DTO.
        /// </summary>
        public ApiErrDto MachineZHvehicleInfoSet(MachineZHVehicleDto data,Guid id)
        {
            var _mechanicsDocumentService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var servervehicles = _mechanicsDocumentService.CreateVehiclesMechanicsDocument();
            var vmd = servervehicles.Load(id);
            if (vmd == null) return ApiErrDto.SaveFailed;
            var dataent = data.MapTo<VehicleInfo>();
            vmd.VehicleInfo = dataent;
            servervehicles.Update(vmd);

            return _mechanicsDocumentService.GetUnitOfWork().Commit() > 0 ? ApiErrDto.OK : ApiErrDto.SaveFailed;
        }
        /// <summary>
        /// An unknown id yields an empty DTO, not null.
        /// </summary>
        public MachineZHVehicleMinDto MachineZHvehicleInfoGet(Guid id)
        {
            MachineZHVehicleMinDto mac = new MachineZHVehicleMinDto();
            var _mechanicsDocumentService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var servervehicles = _mechanicsDocumentService.CreateVehiclesMechanicsDocument();
            var vmd = servervehicles.Load(id);
            if (vmd == null) return mac;

            vmd.VehicleInfo.MapTo(mac);

            // These three overwrite what MapTo copied, shifting each date by 8 hours and
            // formatting it as a date only.
            mac.PurchaseDate = vmd.VehicleInfo.PurchaseDate.AddHours(8).ToString("yyyy-MM-dd");
            mac.SecureTimeExp = vmd.VehicleInfo.SecureTimeExp.AddHours(8).ToString("yyyy-MM-dd");
            mac.FactoryTime = vmd.VehicleInfo.FactoryTime.AddHours(8).ToString("yyyy-MM-dd");

            return mac;
           
        }

        /// <summary>
        /// Replaces the whole OperatingProveInfo section with the mapped DTO.
        /// </summary>
        public ApiErrDto MachineZHoperationSet(MechanicsOperatingDto data, Guid id)
        {
            var _mechanicsDocumentService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var servervehicles = _mechanicsDocumentService.CreateVehiclesMechanicsDocument();
            var vmd = servervehicles.Load(id);
            if (vmd == null) return ApiErrDto.SaveFailed;
            var dataent = data.MapTo<OperatingProveInfo>();
            vmd.OperatingProveInfo = dataent;
            servervehicles.Update(vmd);

            return _mechanicsDocumentService.GetUnitOfWork().Commit() > 0 ? ApiErrDto.OK : ApiErrDto.SaveFailed;
        }
        /// <summary>
        /// An unknown id yields an empty DTO, while a found record has its OperatingProveInfo
        /// mapped straight into the DTO.
        /// </summary>
        public MechanicsOperatingDto MachineZHoperationGet(Guid id)
        {
            var _mechanicsDocumentService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var servervehicles = _mechanicsDocumentService.CreateVehiclesMechanicsDocument();

            MechanicsOperatingDto mac = new MechanicsOperatingDto();
            var vmd = servervehicles.Load(id);
            if (vmd == null) return mac;

            vmd.OperatingProveInfo.MapTo(mac);

            return mac;

        }
    }
}
