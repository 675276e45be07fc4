using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.Registers;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos.RegistereDtos;
using Raldatro.LocationService.Dtos;
using System.Web;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.GpsModel.DraveNex;
using Raldatro.Framework.FileStore;
using System;
using System.Linq;
using Raldatro.GpsModel.User4s;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 车载宝注册设备
    /// </summary>
    public class AddDeviceForCYHBll
    {
        /// <summary>
        /// 注册设备
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public AddDeviceForCYHDto AddDevice(MoveDeviceDtoSimple data)
        {
            AddDeviceForCYHDto result = new AddDeviceForCYHDto() { IsRequest = true, Sim = "" };
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSort = repFactory.CreateGpsUserSort();
            var userInfo = gpsUserSort.Load(data.sortid);
            if (userInfo == null)
            {
                result.IsRequest = false;
                result.AddDevice = false;
                result.AddDeviceDescribe = "单位用户id不正确";
                result.AddQRcode = false;
                result.AddQRcodeDescribe = "单位用户id不正确";
                return result;
            }
            else
            {
                var resultErr = new RegisteredAccount().MoveDeviceSimple(data);
                var gpsuser = repFactory.CreateGpsUser();
                var macidInfo = gpsuser.Query().FirstOrDefault(o => o.macid == data.macid);
                if (macidInfo.sim != null)
                {
                    result.Sim = macidInfo.sim;
                }
                //7、代表绑定的设备类型和当前该账户下的用户的绑定设备不一样
                //9、该设备已经绑定到其它客户账户下了
                //12	您的账户可添加的设备使用数量不足
                //200	成功
                //5	设备存在
                //500、处理失败
                switch (resultErr)
                {
                    case ErrMessgeDto.检验创建账户的方式:
                    case ErrMessgeDto.设备已绑定其它设备:
                    case ErrMessgeDto.设备起始日期为空:
                    case ErrMessgeDto.处理失败:
                        result.AddDevice = false;
                        result.AddDeviceDescribe = ((int)resultErr).ToString();
                        break;
                    case ErrMessgeDto.成功:
                        result.AddDevice = true;
                        result.AddDeviceDescribe = "绑定设备成功";
                        break;
                    case ErrMessgeDto.设备存在自由状态:
                        result.AddDevice = false;
                        result.AddDeviceDescribe = "设备已存在，同步数据";
                        //更新数据库车牌数据
                        if (!string.IsNullOrEmpty(data.Platenumber))
                            macidInfo.platenumber = data.Platenumber;
                        gpsuser.Update(macidInfo);
                        repFactory.GetUnitOfWork().Commit();
                        break;
                }
                #region 绑定二维码
                if (data.QRcodeId != "")
                {
                    BindingQRcode(userInfo, Guid.Parse(data.QRcodeId),data.Platenumber, result);
                }
                #endregion
                //提交档案信息
                if (data.VINNumber != "")
                {
                    ActivateVehicleFiles(userInfo,data);
                }
                return result;
            }
        }

        /// <summary>
        /// 注册设备
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public ErrMessgeDto AddDeviceForKB(MoveDeviceDtoSimple data)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSort = repFactory.CreateGpsUserSort();
            var gpsuser = repFactory.CreateGpsUser();
            var userInfo = gpsUserSort.Load(data.sortid);
            var resultErr = new RegisteredAccount().MoveDeviceSimple(data);
            //200	成功
            if ((int)resultErr == 200)
            {
                if(data.VINNumber != ""){
                    //提交档案信息
                    ActivateVehicleFiles(userInfo, data);
                }
            }
            return resultErr;
        }


        /// <summary>
        /// 进入档案界面，进行激活
        /// </summary>
        /// <param name="data"></param>
        public void ActivateVehicleFiles(GpsUserSort userInfo, MoveDeviceDtoSimple data)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var vehicleFileList = repFactory.CreateVehicleFileList();
            var gpsuser = repFactory.CreateGpsUser();
            var macidInfo = gpsuser.Query().Where(o=>o.macid==data.macid).FirstOrDefault();
            macidInfo.VINNumber = data.VINNumber;
            gpsuser.Update(macidInfo);

            List<VehicleFileList> Vehicles = vehicleFileList.Query().Where(o => o.Macid == macidInfo.macid).ToList();
            foreach (VehicleFileList Vehicle in Vehicles)
            {
                vehicleFileList.Delete(Vehicle);
            }
            var saveVehicle = vehicleFileList.Query().Where(o => o.VINNumber == data.VINNumber).FirstOrDefault();
            List<Guid> UserList = new List<Guid>(userInfo.ParentPath);
            UserList.Add(userInfo.Id);
            if (saveVehicle == null)
            {
                VehicleFileList Vehicle = new VehicleFileList();
                CarInfo carinfo = new CarInfo();
                if (!string.IsNullOrEmpty(data.Platenumber))
                    carinfo.PlateNumber = data.Platenumber;
                if (!string.IsNullOrEmpty(data.Models))
                {
                    carinfo.Models = data.Models;
                }
                if (!string.IsNullOrEmpty(data.EngineNumber))
                {
                    carinfo.EngineNumber = data.EngineNumber;
                }
                Vehicle.Macid = macidInfo.macid;
                Vehicle.UserId = userInfo.Id;
                Vehicle.VINNumber = data.VINNumber;
                Vehicle.UserList = UserList;
                Vehicle.CarInfo = carinfo;
                vehicleFileList.Insert(Vehicle);
            }
            else
            {
                saveVehicle.Macid = macidInfo.macid;
                saveVehicle.UserList = UserList;
                vehicleFileList.Update(saveVehicle);
            }
            repFactory.GetUnitOfWork().Commit();
        }


        /// <summary>
        /// 绑定二维码
        /// </summary>
        /// <param name="userInfo"></param>
        /// <param name="qRcodeId"></param>
        /// <param name="plateNumber"></param>
        /// <param name="result"></param>
        public void BindingQRcode(GpsUserSort userInfo, Guid qRcodeId, string plateNumber, AddDeviceForCYHDto result)
        {
            try
            {
                var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var gpsUserSort = repFactory.CreateGpsUserSort();
                var QRCodeInfo = repFactory.CreateQRCodeInfo();
                var QRCodeInfos = QRCodeInfo.Query().FirstOrDefault(c => c.Id == qRcodeId);
                if (QRCodeInfos.UserId == userInfo.Id)
                {
                    QRCodeInfos.PlateNumber = plateNumber;
                    QRCodeInfo.Update(QRCodeInfos);
                    repFactory.GetUnitOfWork().Commit();
                }
                else
                {
                    if (QRCodeInfos.OldParentId != null)
                    {
                        if (QRCodeInfos.OldParentId.Value != Guid.Empty)
                        {
                            result.AddQRcode = false;
                            result.AddQRcodeDescribe = "二维码已被绑定";
                            return;
                        }
                    }
                    //客户id
                    var towUserInfo = gpsUserSort.Load(QRCodeInfos.UserId);
                    QRCodeInfos.ActiveTime = Extend.GetTime(DateTime.UtcNow);
                    QRCodeInfos.UserId = userInfo.Id;
                    QRCodeInfos.PlateNumber = plateNumber;
                    QRCodeInfos.LinkTel = userInfo.username;
                    QRCodeInfos.OldParentId = towUserInfo.Id;
                    QRCodeInfo.Update(QRCodeInfos);
                    if (repFactory.GetUnitOfWork().Commit() > 0)
                    {
                        result.AddQRcode = true;
                        result.AddQRcodeDescribe = "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                result.AddQRcode = false;
                result.AddQRcodeDescribe = "接口catch错误";
            }
        }

    }
}
