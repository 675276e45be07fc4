namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：完善设备与车辆资料，比PerfectInfoBll多车架号（classno）、发动机号与登记号
    /// </summary>
    public class PerfectInfosBll
    {
        /// <summary>
        /// 设备密码正确时保存不为空的字段；发动机号与登记号存在设备的扩展数据里
        /// </summary>
        public string PerfectInfos(string macid, string pwd, string lang, string platenumber, string linktel, string sim, string linkname, string registno, string engineNumber, string classno)
        {
            return PerfectInfoBll.Save(macid, pwd, lang, user =>
            {
                PerfectInfoBll.SetIfGiven(platenumber, v => user.platenumber = v);
                PerfectInfoBll.SetIfGiven(linktel, v => user.linktel = v);
                PerfectInfoBll.SetIfGiven(linkname, v => user.linkname = v);
                PerfectInfoBll.SetIfGiven(sim, v => user.sim = v);
                PerfectInfoBll.SetIfGiven(classno, v => user.VINNumber = v);
                PerfectInfoBll.SetIfGiven(engineNumber, v => user.SetExtDataInfo("engineNumber", v));
                PerfectInfoBll.SetIfGiven(registno, v => user.SetExtDataInfo("registno", v));
            });
        }
    }
}
