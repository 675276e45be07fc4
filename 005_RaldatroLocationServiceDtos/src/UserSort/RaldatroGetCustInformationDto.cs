/*
 * Carries a customer's portrait, id, account and phone number as a flat result object.
 */
using Raldatro.GpsModel.User;
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class RaldatroGetCustInformationDto
    {
        public string HeadPortrait { get; set; }
        public Guid Id { get; set; }
        /// <summary>用户账户</summary>
        public string Account { get; set; }
        /// <summary>电话号码</summary>
        public string Tel { get; set; }

    }
}
