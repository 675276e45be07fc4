/*
 * Builds a GpsUserInfoDto for one device by macid. It merges the equipment record, the server
 * config, the user record, the live status and, when that setting is on, loan data from a machine
 * file. Stored times are shifted by the caller's timeZone hours and formatted as yyyy-MM-dd
 * HH:mm:ss. The earlier of blockdate and out_time is reported as both BlockDate and Out_Time, and
 * Expire becomes 1 once that time is no longer after the current UTC time.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUserDto;
using System;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 根据macid查询gps用户
    /// </summary>
    public class GetGpsUserByMacIdBll
    {
        /// <summary>
        /// 查询gps用户
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public GpsUserInfoDto GetGpsUsrt(string macid, double timeZone)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsEquipmentBll bll = new GpsEquipmentBll();
            GpsEquipment gpsEquipment = bll.LoadOrDefault(macid);
            var gpsUserServerConfig = new GpsUserServerConfigBll().LoadOrDefault(macid);
            GpsUserBll userBll = new GpsUserBll();
            var gpsUserData = userBll.LoadByMacid(macid);
            // AddTime is shifted by timeZone hours, so with timeZone 8 a stored 02:00 becomes
            // 10:00 on the same day.
            GpsUserInfoDto result = new GpsUserInfoDto()
            {
                AddTime = gpsUserData.AddTime.AddHours(timeZone).ToString("yyyy-MM-dd HH:mm:ss"),
                FullName = gpsUserData.fullName.TrimNull(),
                LinkName = gpsUserData.linkname.TrimNull(),
                LinkTel = gpsUserData.linktel.TrimNull(),
                MacId = gpsUserData.macid,
                PlateNumber = gpsUserData.platenumber.TrimNull(),
                Sim = gpsUserData.sim.TrimNull(),
                MacName = gpsEquipment.macname,
                Iccid = gpsUserServerConfig.ICCID,
            };

            GpsStatus gpsStatus = new GpsStatusBll().LoadOrDefault(macid);
            // Without a status record, the four live fields keep their DTO defaults. Each null
            // part of a status falls back to 0, and a set AccState maps true to 1 and false to 0.
            if (gpsStatus != null)
            {
                result.Hearttime = gpsStatus.HeartTime == null ? 0 : gpsStatus.HeartTime.Value.GetTime();
                result.Speed = gpsStatus.Speed == null ? 0 : gpsStatus.Speed.Value;
                result.Acc = gpsStatus.AccState == null ? 0 : gpsStatus.AccState.Value ? 1 : 0;
                result.GpsCount = gpsStatus.GpsCount == null ? 0 : gpsStatus.GpsCount.Value;
            }
            // When blockdate is later than out_time, out_time fills both fields. On a tie the else
            // branch uses blockdate, which is the same instant.
            if (gpsUserData.blockdate > gpsUserData.out_time)
            {
                result.BlockDate = gpsUserData.out_time.AddHours(timeZone).ToString("yyyy-MM-dd HH:mm:ss");
                result.Out_Time = gpsUserData.out_time.AddHours(timeZone).ToString("yyyy-MM-dd HH:mm:ss");
                result.Expire = gpsUserData.out_time > DateTime.UtcNow ? 0 : 1;
            }
            else
            {
                result.Out_Time = gpsUserData.blockdate.AddHours(timeZone).ToString("yyyy-MM-dd HH:mm:ss"); ;
                result.BlockDate = gpsUserData.blockdate.AddHours(timeZone).ToString("yyyy-MM-dd HH:mm:ss");
                result.Expire = gpsUserData.blockdate > DateTime.UtcNow ? 0 : 1;
            }

            // SurplusLoan stays "0" unless three things hold: the MachineFile setting is "Open",
            // the VIN is not empty, and a machine record is found for that VIN.
            result.SurplusLoan = "0";
            //pda有贷款信息
            if (XMLAPI.confings("MachineFile") == "Open" && gpsUserData.VINNumber != "")
            {
                var machinefile = new User4Sinfo.MachineServerBll().GetMachineInfoByVINNumber(gpsUserData.VINNumber);
                if (machinefile != null)
                {
                    // A missing LoanInfo is replaced by a new empty one so that SurplusLoanAmount
                    // can still be read, and the amount then passes through TrimNull.
                    var loaninfo = machinefile.LoanInfo == null ? new GpsModel.User4s.LoanInfo() : machinefile.LoanInfo;
                    result.SurplusLoan = loaninfo.SurplusLoanAmount.TrimNull();
                }
            }

            return result;
        }
    }
}
