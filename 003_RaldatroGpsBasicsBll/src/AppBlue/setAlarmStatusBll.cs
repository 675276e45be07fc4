/*
 * Deletes alarm warnings for the user that owns a device: the device number is resolved to a user,
 * then either one warning or every warning of a class is removed.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Warn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    public class setAlarmStatusBll
    {
        public int SetAlarmStatus(string id, string macid, string classify, int visited)
        {
            GpsWarningBll warning = new GpsWarningBll();
            //通过macid得到userid
            GpsUser user = new GpsUserBll().LoadByMacid(macid);
            // An id of "0" selects all warnings of the given classify, which must parse as an
            // integer; any other id must be a GUID string.
            if (id == "0")
            {
                List<GpsWarn> list = warning.GetList(user.Id).Where(x => x.Classify == Int32.Parse(classify)).ToList();
                foreach (GpsWarn item in list) {
                    warning.Delete(user.Id, item.Id);
                }
                return 1;

            }
            else
            {
                warning.Delete(user.Id, Guid.Parse(id));
                return 1;
            }
        }
    }
}
