/*
 * Carries one fence record for a sortid and mapType, with name, DefenceStatusEnum status and int
 * type; only fenceid may be null.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class SaveFencesSortDto
    {
        public Guid sortid { set; get; }
        public string mapType { set; get; }
        public Guid? fenceid { set; get; }
        public string fenceName { set; get; }
        public DefenceStatusEnum fenceStatus { set; get; }
        public int fenceType { set; get; }

    }
}
