/*
 * Reads a device's work mode from the ClockwiseState of its GpsStatus.
 */
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    /// <summary>
    /// 工作模式业务类
    /// </summary>
    public class WorkmodeBll
    {
        /// <summary>
        /// 获取工作模式
        /// </summary>
        /// <param name="macid">设备号</param>
        /// <returns></returns>
        public int GetWorkmode(string macid)
        {
            var statusBll = new GpsStatusBll();
            var status = statusBll.LoadOrNull(macid);


            // 0 when no status exists or ClockwiseState is unset, so callers cannot tell these
            // from a stored 0.
            if (status == null || !status.ClockwiseState.HasValue) return 0;
            else return status.ClockwiseState.Value;
        }
    }
}
