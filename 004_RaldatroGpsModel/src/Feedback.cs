using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_Feedback
    /// </summary>		
    public class Feedback
    {
        /// <summary>
        /// Sets nothing. Id stays Guid.Empty and Login_id stays 0 until they are assigned.
        /// </summary>
        public Feedback()
        {

        }

        /// <summary>
        /// 留言id		
        /// </summary>		
        public Guid Id { get; set; }
        /// <summary>
        /// 客户id用户登录ID	
        /// </summary>		
        public int Login_id { get; set; }
        /// <summary>
        /// 用户登录名		
        /// </summary>		
        public string UserName { get; set; }
    }
}
