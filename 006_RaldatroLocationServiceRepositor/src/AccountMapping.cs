/*
 * Declares, inside one constructor, the entity types this context works with. Each Add call gives
 * an entity type, its key type and a lambda choosing the key member, and the calls chained after
 * it name further members through SetUnique or SetIndex. The list is built in the written order
 * each time an instance is constructed. Several chains reach into nested objects such as
 * CarOwnerInfo, MachineInfo and VBasicInfo. GpsUserCache passes Lat and lng together in a single
 * SetIndex call, and some of its calls take false as an extra first argument.
 */
using System;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Enterprise;
using Raldatro.GpsModel.User4s;
using Raldatro.GpsModel.User;
using Raldatro.GpsModel.MechanicsDocument;
using Raldatro.GpsModel.VerifyMessage;

namespace Raldatro.LocationService.Repositories
{
    using Raldatro.Framework.Data;

	/// <summary>
	/// Derives from the non-generic MongoContext, so every registration sits in the constructor and
	/// takes no outside parameter.
	/// </summary>
	class AccountMapping : MongoContext
    {
        public AccountMapping()
        {
            // GpsUser is keyed on Id, while macid is the member passed to SetUnique; name, plate
            // number, SIM and SortID go to SetIndex.
            Add<GpsUser, Guid>(row => row.Id).SetUnique(row => row.macid).SetIndex(row => row.fullName).SetIndex(row => row.platenumber).SetIndex(row => row.sim).SetIndex(row=>row.SortID);
            // Each GpsUserSort row names its parent both by ParentID and by ParentPath, and both
            // go to SetIndex next to deepth; username goes to SetUnique.
            Add<GpsUserSort, Guid>(row => row.Id).SetUnique(row => row.username).SetIndex(row => row.deepth).SetIndex(row => row.ParentID).SetIndex(row => row.ParentPath);
            // System_Role has no SetIndex call, and Usertype is its only member besides the key,
            // passed to SetUnique.
            Add<System_Role, Guid>(row => row.Id).SetUnique(row => row.Usertype);
            //GPS设备类型
            Add<GpsDeviceType, string>(row => row.Id).SetIndex(row => row.MacType);
            //GPS组
            Add<GpsMonitorGroup, Guid>(row => row.Id).SetIndex(row => row.SortId);
            //车辆档案
            Add<GpsVehicleFiles, Guid>(row => row.Id).SetIndex(row => row.IdentityNumber).SetIndex(row => row.OwnersName);
            // 订单信息（目前是微信充值）
            Add<OrderInformation, Guid>(row => row.Id);
            //客户报警列表
            Add<VehicleFileList, Guid>(row => row.Id)
                .SetUnique(row => row.VINNumber).SetIndex(row => row.UserId).SetIndex(row => row.SecureTimeExp).SetIndex(row => row.MaintainTimeExp).SetIndex(row => row.MaintainMil)
                .SetIndex(row => row.LimitedTimeExp).SetIndex(row => row.MaintainMilExp).SetIndex(row => row.CarInfo.PlateNumber).SetIndex(row => row.CarOwnerInfo.OwnerName)
                .SetIndex(row => row.CarOwnerInfo.OwnerTel).SetIndex(row => row.CarOwnerInfo.IDNumber).SetIndex(row => row.CarOwnerInfo.DriverNumber).SetIndex(row => row.UserList)
                ;

            //客户报警列表
            Add<MachineFile, Guid>(row => row.Id)
                .SetUnique(row => row.VINNumber).SetIndex(row => row.UserId).SetIndex(row => row.UserList).SetIndex(row => row.MachineInfo.OwnerName)
                .SetIndex(row => row.MachineInfo.OwnerTel).SetIndex(row => row.MachineInfo.IDNumber).SetIndex(row => row.SecureInfo.SecureTimeExp).SetIndex(row => row.LicenseInfo.PlateNumber);

            //报警设置
            Add<VehiclePolicy, Guid>(row => row.Id)
                .SetUnique(row => row.Macid).SetIndex(row => row.UserList).SetIndex(row => row.PolicyType).SetIndex(row => row.IsEffect)
                .SetIndex(row => row.VBasicInfo.OwnerName).SetIndex(row => row.VBasicInfo.OwnerTel).SetIndex(row => row.VBasicInfo.IDNumber);

            //车辆标号
            Add<GpsUserCache, string>(row => row.Id).SetIndex(row => row.SortId).SetIndex(row => row.ParentPath)
                .SetIndex(row => row.blockdate).SetIndex(false, row => row.out_time).SetIndex(false, row => row.HeartTime).SetIndex(false, row => row.UpdTime)
                .SetIndex(row => row.platenumber).SetIndex(row => row.fullName).SetIndex(row => row.Lat, row => row.lng);

            //车辆基础信息
            Add<VehiclesMechanicsDocument, Guid>(row => row.Id).SetUnique(row => row.PlateNumber);
            //客户
            Add<KBcustomerInfo, Guid>(row => row.Id).SetIndex(row => row.CustomerName).SetIndex(row => row.UserId);
            //KB平台信息，每个用户一条
            Add<KBplatformInfo, Guid>(row => row.UserId);
            //通用配置
            Add<GpsUniversalConfig, Guid>(row => row.Id);
            //车辆关联的身份证号码
            Add<SafetyFile, Guid>(row => row.Id).SetIndex(row => row.PlateNumber).SetIndex(row => row.MacId).SetIndex(row => row.IDNumber);

            //车辆授权登记信息
            Add<EmpowerManage, Guid>(row => row.Id).SetIndex(row => row.Macid).SetIndex(row => row.AddTime).SetIndex(row => row.CustId).SetIndex(row => row.Authorized);

            // 费用配置，卡充值记录
            Add<PaymentManage, Guid>(row => row.Id).SetUnique(row => row.Model);
            // PaymentConfig, like OrderInformation and GpsUniversalConfig, gets only its Id key
            // with nothing chained. KBplatformInfo above is keyed by UserId rather than Id, and
            // GpsDeviceType and GpsUserCache are keyed by string rather than Guid.
            Add<PaymentConfig, Guid>(row => row.Id);

            //短信，语音服务列表
            Add<PushServiceList,Guid>(row=>row.Id).SetIndex(row=>row.Number);
        }
    }
}
