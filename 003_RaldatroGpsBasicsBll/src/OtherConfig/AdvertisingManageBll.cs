namespace Raldatro.GpsBasicsBll.OtherConfig
{
    using Raldatro.Framework.Data;
    using Raldatro.LocationService.Dtos.ErrEnumDto;
    using Raldatro.LocationService.Dtos.OtherConfig;
    using Raldatro.LocationService.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;

    public class AdvertisingManageBll
    {
        public OperateResultDto ADmanage_Add(Raldatro.LocationService.Dtos.OtherConfig.ADmanageAddDto data)
        {
            OperateResultDto dto = new OperateResultDto();
            IRepositoryFactory service = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Raldatro.Framework.Infrastructure.IRepository<Raldatro.GpsModel.Advertisings.AdvertisingManage, Guid> repository = service.CreateAdvertisingManage();
            if (string.IsNullOrEmpty(data.ApplyName))
            {
                dto.ErrorCode = ApiErrDto.实体信息_参数无效error;
                dto.ErrorDescribe = "应用名称不能为空";
                return dto;
            }
            Raldatro.GpsModel.Advertisings.AdvertisingManage manage2 = FastMapper.Map<Raldatro.GpsModel.Advertisings.AdvertisingManage>(data);
            repository.Insert(manage2);
            dto.ErrorCode = service.GetUnitOfWork().Commit() > 0 ? ApiErrDto.成功 : ApiErrDto.数据添加失败error;
            return dto;
        }

        public List<ADmanageDto> ADmanage_ForApp(Raldatro.LocationService.Dtos.OtherConfig.ADmanageAddDto data)
        {
            IRepositoryFactory service = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Raldatro.Framework.Infrastructure.IRepository<Raldatro.GpsModel.Advertisings.AdvertisingManage, Guid> repository = service.CreateAdvertisingManage();
            List<Raldatro.GpsModel.Advertisings.AdvertisingManage> list = (from
                                                                           p in repository.Query()
                                                                       where (p.ApplyName == data.ApplyName) && (p.Type == data.Type)
                                                                       select p).ToList<Raldatro.GpsModel.Advertisings.AdvertisingManage>();

            List<ADmanageDto> list2 = new List<ADmanageDto>();
            string str = ConfigurationManager.AppSettings["FdfsUrl"];
            foreach (Raldatro.GpsModel.Advertisings.AdvertisingManage manage2 in list)
            {
                ADmanageDto item = new ADmanageDto();
                Raldatro.LocationService.Dtos.OtherConfig.ADmanageDto dto = item;
                FastMapper.Map<Raldatro.GpsModel.Advertisings.AdvertisingManage, Raldatro.LocationService.Dtos.OtherConfig.ADmanageDto>(manage2, dto);
                item.AddTimeUtc = Extend.GetTime(manage2.AddTime);
                item.UpdataTimeUtc = Extend.GetTime(manage2.UpdataTime);
                item.ImageUrlHttp = str + "/" + manage2.ImageUrl;
                list2.Add(item);
            }
            return list2;
        }

        public OperateResultDto ADmanage_Delete(Guid objectId)
        {
            OperateResultDto dto = new OperateResultDto();
            IRepositoryFactory service = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Raldatro.Framework.Infrastructure.IRepository<Raldatro.GpsModel.Advertisings.AdvertisingManage, Guid> repository = service.CreateAdvertisingManage();
            Raldatro.GpsModel.Advertisings.AdvertisingManage manage = repository.Load(objectId);
            if (manage == null)
            {
                dto.ErrorCode = ApiErrDto.实体信息_参数无效error;
                dto.ErrorDescribe = "数据ID错误";
                return dto;
            }
            repository.Delete(manage);
            dto.ErrorCode = service.GetUnitOfWork().Commit() > 0 ? ApiErrDto.成功 : ApiErrDto.数据添加失败error;
            return dto;
        }

        public OperateResultDto ADmanage_Edit(Guid objectId, Raldatro.LocationService.Dtos.OtherConfig.ADmanageAddDto data)
        {
            OperateResultDto dto = new OperateResultDto();
            IRepositoryFactory service = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Raldatro.Framework.Infrastructure.IRepository<Raldatro.GpsModel.Advertisings.AdvertisingManage, Guid> repository = service.CreateAdvertisingManage();
            Raldatro.GpsModel.Advertisings.AdvertisingManage my = repository.Load(objectId);
            if (null == my)
            {
                dto.ErrorCode = ApiErrDto.实体信息_参数无效error;
                dto.ErrorDescribe = "数据ID错误";
                return dto;
            }
            FastMapper.Map<Raldatro.LocationService.Dtos.OtherConfig.ADmanageAddDto, Raldatro.GpsModel.Advertisings.AdvertisingManage>(data, my);
            my.UpdataTime = DateTime.UtcNow;
            repository.Update(my);
            dto.ErrorCode = service.GetUnitOfWork().Commit() > 0 ? ApiErrDto.成功 : ApiErrDto.数据添加失败error;
            return dto;
        }

        public List<ADmanageDto> ADmanage_List()
        {
            IRepositoryFactory service = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Raldatro.Framework.Infrastructure.IRepository<Raldatro.GpsModel.Advertisings.AdvertisingManage, Guid> repository = service.CreateAdvertisingManage();
            List<Raldatro.GpsModel.Advertisings.AdvertisingManage> list = repository.Query().ToList<Raldatro.GpsModel.Advertisings.AdvertisingManage>();
            List<ADmanageDto> list2 = new List<ADmanageDto>();
            string str = ConfigurationManager.AppSettings["FdfsUrl"];
            foreach (Raldatro.GpsModel.Advertisings.AdvertisingManage manage2 in list)
            {
                ADmanageDto item = new ADmanageDto();
                Raldatro.LocationService.Dtos.OtherConfig.ADmanageDto dto = item;
                FastMapper.Map<Raldatro.GpsModel.Advertisings.AdvertisingManage, Raldatro.LocationService.Dtos.OtherConfig.ADmanageDto>(manage2, dto);
                item.AddTimeUtc = Extend.GetTime(manage2.AddTime);
                item.UpdataTimeUtc = Extend.GetTime(manage2.UpdataTime);
                item.ImageUrlHttp = str + "/" + manage2.ImageUrl;
                list2.Add(item);
            }
            return list2;
        }

        public ADmanageDto ADmanage_Single(Guid objectId)
        {
            ADmanageDto dto = new ADmanageDto();
            IRepositoryFactory service = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Raldatro.Framework.Infrastructure.IRepository<Raldatro.GpsModel.Advertisings.AdvertisingManage, Guid> repository = service.CreateAdvertisingManage();
            Raldatro.GpsModel.Advertisings.AdvertisingManage my = repository.Load(objectId);
            if (null == my)
            {
                return dto;
            }
            string str = ConfigurationManager.AppSettings["FdfsUrl"];
            FastMapper.Map<Raldatro.GpsModel.Advertisings.AdvertisingManage, Raldatro.LocationService.Dtos.OtherConfig.ADmanageDto>(my, dto);
            dto.AddTimeUtc = Extend.GetTime(my.AddTime);
            dto.UpdataTimeUtc = Extend.GetTime(my.UpdataTime);
            dto.ImageUrlHttp = str + "/" + my.ImageUrl;
            return dto;
        }
    }
}
