using Raldatro.GpsBasicsBll.UserInfo;
using System;
namespace Raldatro.GpsBasicsBll.UserSort
{
    public class MoveCustomBll
    {
        public int MoveCustomInfo(Guid parentId, Guid custId, Guid schoolId)
        {
            return MoveCustom(parentId, custId, schoolId);
        }


        public int MoveCustom(Guid parentId, Guid custId, Guid schoolId)
        {
            try
            {
                GpsUserBll _GpsUserBll = new GpsUserBll();
                return _GpsUserBll.MoveUserSort(schoolId, custId, parentId);
            }
            catch (Exception)
            {
                return 0;
            }

        }
    }
}
