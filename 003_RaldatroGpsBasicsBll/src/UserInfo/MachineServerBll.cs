using Raldatro.GpsBasicsBll;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class MachineServerBll
    {
        public ApiErrDto AddMachine(Guid userid, string subMacid, int radius, string remark)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();


            GpsUserBll baseUser = new GpsUserBll();
            var baseBuser = baseUser.LoadByMacid(subMacid);
            if (baseBuser == null)
            {
                return ApiErrDto.Err_2000;
            }
            var model = new DeviceBinding()
            {
                Macid = subMacid,
                Radius = radius,
                Remarks = remark
            };
            var repository = factory.CreateGpsUserServerConfig();
            string buserMacid = baseUser.LoadById(userid).macid;
            var userServerConfig = new GpsUserServerConfigBll().LoadOrAdd(buserMacid);
            List<DeviceBinding> dev = userServerConfig.DeviceBindingList;
            foreach (var item in dev)
            {
                if (item.Macid == subMacid)
                {
                    return ApiErrDto.Err_2003;
                }
            }
            dev.Add(model);
            repository.Update(userServerConfig);
            int num = factory.GetUnitOfWork().Commit();
            return num > 0 ? ApiErrDto.Err_200 : ApiErrDto.Err_500;
        }
        public object GetMachineList(string useridStr, ref int total)
        {
            GpsUserBll baseUser = new GpsUserBll();
            Guid userid = new Guid(useridStr);
            string buserMacid = baseUser.LoadById(userid).macid;
            var userServerConfig = new GpsUserServerConfigBll().LoadOrDefault(buserMacid);

            List<DeviceBinding> list = userServerConfig.DeviceBindingList;
            List<GetMachineListDto> rsList = new List<GetMachineListDto>();
            if (list != null)
            {
                foreach (var item in list)
                {
                    rsList.Add(new GetMachineListDto { Macid = item.Macid, Radius = item.Radius, Remarks = item.Remarks });
                }
            }
            total = list == null ? 0 : list.Count();
            return new Prv.Framework.Dtos.Response.RespDataDto<List<GetMachineListDto>>(rsList);

        }

        public bool DeleteMachine(Guid userid, string macid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var deviceServerConfigRepository = factory.CreateGpsUserServerConfig();

            GpsUserBll baseUser = new GpsUserBll();
            string buserMacid = baseUser.LoadById(userid).macid;
            var userServerConfig = new GpsUserServerConfigBll().LoadOrDefault(buserMacid);

            List<DeviceBinding> list = userServerConfig.DeviceBindingList;
            foreach (var item in list)
            {
                if (item.Macid == macid)
                {
                    list.Remove(item);
                    break;
                }
            }
            deviceServerConfigRepository.Update(userServerConfig);
            return factory.GetUnitOfWork().Commit() > 0;
        }


    }
}
