namespace Raldatro.GpsBasicsBll.OtherConfig
{
    using Raldatro.GpsBasicsBll.Optimization.Alarm;
    using Raldatro.GpsModel.Warn;
    using System;
    using System.Linq;

    public class AlarmSignBll
    {
        public int GetSignNum(Guid loingId)
        {
            int num = 0;
            foreach (GpsWarn warn in new GpsWarningBll().GetList(loingId).ToList<GpsWarn>())
            {
                if (warn.GetIsRead() != 1)
                {
                    num++;
                }
            }
            return num;
        }
    }
}
