/*
 * Reports the running state of the vehicle bound to a user as hand-built object text.
 * getVehicleDataBll loads the user, then reads both the hardware state and the GPS status keyed by
 * that user's macid. Speed and mileage come from the GPS status. The P1–P18 readings, fault codes
 * and their times come from the hardware state. Any exception while the fields are being written
 * appends a placeholder in which every field is "0".
 */
using System;
using System.Linq;
using System.Text;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsModel;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.Status;
namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取车辆运行状态
    /// </summary>
    [VerifyAuth(true)]
    public class getVehicleData : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getVehicleData; }
        }

        protected override object HandleRequest()
        {
            Guid user_id = new Guid(GetParameters("user_id"));
            var result = getVehicleDataBll(user_id);
            return result;
        }

        //执行
        public StringBuilder getVehicleDataBll(Guid user_id)
        {
            var repistory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repisu = repistory.CreateGpsUser();
            CarHardWareStateBll chwsbll = new CarHardWareStateBll();
            // The user and both state loads run before the try. A failure in them propagates
            // instead of producing the placeholder, for example when user_id matches no user and
            // macid is read from null.
            var currentUser = repisu.Load(user_id);
            CarHardWareState datas = chwsbll.LoadOrDefault(currentUser.macid);
            GpsStatusBll gpsbll = new GpsStatusBll();
            GpsStatus gbll = gpsbll.LoadOrDefault(currentUser.macid);
            StringBuilder sb = new StringBuilder();
            try
            {
                // id is always written as 0 in this output.
                sb.Append("{id:\"" + 0.ToString() + "\",");
                sb.Append("speed:\"" + gbll.Speed.ToString() + "\",");
                // If PId is null, the first access throws and control moves to the catch.
                sb.Append("P1:\"" + datas.PId.P1.ToString() + "\",P2:\"" + datas.PId.P2.ToString() + "\",P3:\"" + datas.PId.P3.ToString() + "\",P4:\"" + datas.PId.P4.ToString() + "\",P5:\"" + datas.PId.P5.ToString() + "\",");
                sb.Append("P6:\"" + datas.PId.P6.ToString() + "\",P7:\"" + datas.PId.P7.ToString() + "\",P8:\"" + datas.PId.P8.ToString() + "\",P9:\"" + datas.PId.P9.ToString() + "\",P10:\"" + datas.PId.P10.ToString() + "\",");
                sb.Append("P11:\"" + datas.PId.P11.ToString() + "\",P12:\"" + datas.PId.P12.ToString() + "\",P13:\"" + datas.PId.P13.ToString() + "\",P14:\"" + datas.PId.P14.ToString() + "\",P15:\"" + datas.PId.P15.ToString() + "\",");
                sb.Append("P16:\"" + datas.PId.P16.ToString() + "\",P17:\"" + datas.PId.P17.ToString() + "\",P18:\"" + datas.PId.P18.ToString() + "\",");
                // Times pass through Extend.GetTime. CurCode is written without ToString, but
                // concatenation turns it into text anyway.
                sb.Append("StateTime:\"" + Extend.GetTime(datas.StateTime).ToString() + "\",");
                sb.Append("CurCode:\"" + datas.CurCode + "\",CurCodeTime:\"" + Extend.GetTime(datas.CurCodeTime).ToString() + "\",");
                // HisCode, HisCodeTime and ClrCodeTime are always written empty here, whereas the
                // placeholder gives them "0".
                sb.Append("HisCode:\"" + "\",HisCodeTime:\"" + "\",ClrCodeTime:\"" + "\",");
                sb.Append("mil:\"" + gbll.Mil.ToString() + "\"}");
            }
            catch(Exception)
            {
                // The placeholder carries the same 27 keys as the normal output: id, speed, P1 to
                // P18, StateTime, the three current and history code fields, ClrCodeTime and mil.
                sb.Append("{id:\"0\",speed:\"0\",P1:\"0\",P2:\"0\",P3:\"0\",P4:\"0\",P5:\"0\",P6:\"0\",P7:\"0\",P8:\"0\",P9:\"0\",P10:\"0\",P11:\"0\",P12:\"0\",P13:\"0\",P14:\"0\",P15:\"0\",P16:\"0\",P17:\"0\",P18:\"0\",StateTime:\"0\",CurCode:\"0\",CurCodeTime:\"0\",HisCode:\"0\",HisCodeTime:\"0\",ClrCodeTime:\"0\",mil:\"0\"");
                sb.Append("}");
            }
            return sb;
        }
    }
}
