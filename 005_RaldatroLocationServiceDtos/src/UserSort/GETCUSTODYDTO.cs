using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 获取代管默认账号id
    /// </summary>
    public class GETCUSTODYDTO
    {
        /// <summary>第一个账号</summary>
        public String name1 { set; get; }

        /// <summary>第一个账号id</summary>
        public String num1 { set; get; }

        /// <summary>第二个账号</summary>
        public String name2 { set; get; }

        /// <summary>第二个账号id</summary>
        public String num2 { set; get; }
        /// <summary>第三个账号</summary>
        public String name3 { set; get; }
        /// <summary>第三个账号id</summary>
        public String num3 { set; get; }
        /// <summary>第四个账号</summary>
        public String name4 { set; get; }

        /// <summary>第四个账号id</summary>
        public String num4 { set; get; }
        /// <summary>第五个账号</summary>
        public String name5 { set; get; }

        /// <summary>第五个账号id</summary>
        public String num5 { set; get; }
    }
}
