/*
 * Saves a car-change booking for the logged-in user, writes a service log of its details, and
 * increments the user's change-car booking counter. Name, Phone, MotorcycleType and a nonzero
 * ChangeCarTime are required, while numeric fields default to 0 when empty. The booking and
 * counter changes go through one unit of work committed at the end, so the early failure return
 * saves nothing through these repositories.
 */
using Raldatro.Framework.ToolKit;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 保存换车预约
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class SaveChangeCar : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SaveChangeCar;
            }
        }
        /// <summary>
        /// 实现请求类型的处理逻辑
        /// </summary>
        /// <returns>组装好的返回参数</returns>
        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var changeCarRes = factory.CreateChangeCar();
            var serviceOnLog = factory.CreateServiceOnlineLog();
            var appRes = factory.CreateAppointmentCount();
            Raldatro.GpsModel.User4s.ChangeCar model = new ChangeCar();
            SaveServiceLogs savelog = new SaveServiceLogs();
            Raldatro.GpsModel.AppointmentCount apointCount = new AppointmentCount();
            var UserId = LogingSession.id;
            string Macid = GetParameters("Macid");
            string Name = GetParameters("Name");
            string Phone = GetParameters("Phone");
            string MotorcycleType = GetParameters("MotorcycleType");
            // An empty value becomes 0, but non-numeric text makes long.Parse throw, and nothing
            // in this method catches it; the same holds for the Double fields below.
            long ChangeCarTime = string.IsNullOrEmpty(GetParameters("ChangeCarTime")) ? 0 : long.Parse(GetParameters("ChangeCarTime"));
            Double SteerKm = string.IsNullOrEmpty(GetParameters("SteerKm")) ? 0 : Double.Parse(GetParameters("SteerKm"));
            string PreOrderType = GetParameters("PreOrderType");
            Double PreOrderPrice = string.IsNullOrEmpty(GetParameters("PreOrderPrice")) ? 0 : Double.Parse(GetParameters("PreOrderPrice"));
            string Remarks = GetParameters("Remarks");
            var nowTime = Extend.GetTime(DateTime.UtcNow);
            // ChangeCarTime of 0 counts as missing, so an absent or empty time fails validation.
            // Macid is not checked.
            if (string.IsNullOrEmpty(Name) || string.IsNullOrEmpty(Phone) || string.IsNullOrEmpty(MotorcycleType) || ChangeCarTime == 0)
            {
                return Response.Fail("Fail");
            }
            model.Id = Guid.NewGuid();
            model.Macid = Macid;
            model.UserId = UserId;
            model.Name = Name;
            model.Phone = Phone;
            model.MotorcycleType = MotorcycleType;
            model.ChangeCarTime = ChangeCarTime;
            model.SteerKm = SteerKm;
            model.PreOrderType = PreOrderType;
            model.PreOrderPrice = PreOrderPrice;
            model.Remarks = Remarks;
            model.Isdisposed = 0;
            model.CreateTime = nowTime;
            changeCarRes.Insert(model);
            // The log carries only time, mileage, order type, price and remarks, not the contact
            // fields. It is tied to the new booking's Id with TableTypeEnum.ChangeCar.
            var savelogList = new List<object>();
            savelogList.Add(new
            {
                ChangeCarTime = ChangeCarTime,
                SteerKm = SteerKm, //里程
                PreOrderType = PreOrderType,
                PreOrderPrice = PreOrderPrice, //预约费用
                Remarks = Remarks   //备注
            });

            savelog.DoSaveServiceLogs(model.Id, UserId, savelogList, TableTypeEnum.ChangeCar);
            
            // The counter row is per user, and the first matching row is taken.
            var existingCount = appRes.Query().Where(row => row.UserId == UserId).FirstOrDefault();
            if (existingCount != null)
            {
                // The existing row replaces the blank AppointmentCount created earlier, so only
                // the loaded entity is updated.
                apointCount = existingCount;

                apointCount.ChangeCar = apointCount.ChangeCar + 1;
                appRes.Update(apointCount);

            }
            else
            {
                // A user's first booking creates the counter row with ChangeCar set to 1.
                apointCount.Id = Guid.NewGuid();
                apointCount.UserId = UserId;
                apointCount.ChangeCar = 1;
                appRes.Insert(apointCount);

            }

            // A single commit saves both the booking insert and the counter change.
            factory.GetUnitOfWork().Commit();
            return Response.Success("BookingSuccess"); //预定成功

        }
    }
}
