using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_UserSort: 树形账户数据模型
    /// </summary>		
    public class GpsUserSort
    {
        /// <summary>
        /// New accounts are created able to log in, with empty ancestor and filter lists. This lets
        /// IsOwnOrParentId and IsParentId call Contains without a null check.
        /// </summary>
        public GpsUserSort()
        {
            // Local server date at midnight, not UTC.
            addtime = DateTime.Now.Date;
            // ParentPath must stay non-null. Both ancestry checks call ParentPath.Contains, and a
            // null list throws.
            ParentPath = new List<Guid>();
            // A fresh Id per instance. Loading from storage is expected to replace it.
            Id = Guid.NewGuid();
            // New accounts are enabled by default. Set AllowLogin to false to block login.
            AllowLogin = true;
            // Empty means no alarm types are filtered.
            filterAlarmTypes = new List<int>();
            // Starts with an empty dictionary for extension fields.
            ExtData = new Dictionary<string, string>();
        }

        /// <summary>
        /// ID		
        /// </summary>		
        public Guid Id { get; set; }
        /// <summary>
        /// 部门名称		
        /// </summary>		
        public string deptname { get; set; }
        /// <summary>
        /// 用户名		
        /// </summary>		
        public string username { get; set; }
        /// <summary>
        /// 密码		
        /// </summary>		
        public string password { get; set; }
        /// <summary>
        /// 联系电话		
        /// </summary>		
        public string tel { get; set; }

        /// <summary>
        /// 是否查看所有位置信息
        /// </summary>		
        public bool ViewFlag { get; set; }

        /// <summary>
        /// 上级SortId		
        /// </summary>		
        public Guid ParentID { get; set; }

        /// <summary>
        /// 树形关系图的父级路径集合		
        /// </summary>		
        public List<Guid> ParentPath { get; set; }

        /// <summary>
        /// 当前账户为用户本身或父级
        /// </summary>
        /// <param name="parentId">目标账户</param>
        public bool IsOwnOrParentId(Guid parentId) => Id == parentId || ParentID == parentId ||
                 ParentPath.Contains(parentId);

        /// <summary>
        /// 是否为设定账户的父级
        /// </summary>
        /// <param name="parentId">目标账户</param>
        /// <returns></returns>
        public bool IsParentId(Guid parentId) => ParentID == parentId || ParentPath.Contains(parentId);

        /// <summary>
        /// 上一次登录时间		
        /// </summary>		
        public DateTime? LastLoginTime { get; set; }

        /// <summary>
        /// 上一次登录IP		
        /// </summary>		
        public string LastLoginIP { get; set; }

        /// <summary>
        /// 添加时间		
        /// </summary>		
        public DateTime addtime { get; set; }

        /// <summary>
        /// 深度(原来grade字段)		
        /// </summary>		
        public int deepth { get; set; }

        /// <summary>
        /// 联系人		
        /// </summary>		
        public string contact { get; set; }

        /// <summary>
        /// 用户等级		
        /// </summary>		
        public int grade { get; set; }

        /// <summary>
        /// 客户单位地址
        /// </summary>
        public string addr { get; set; }

        /// <summary>
        /// 非用户账号		
        /// </summary>		
        public bool ParentNode { get; set; }
        /// <summary>
        /// 账号是否启用		
        /// </summary>		
        public bool AllowLogin { get; set; }
        /// <summary>
        /// 报警提示声音		
        /// </summary>		
        public bool alarmSound { get; set; }

        /// <summary>
        /// 过滤弹出的报警类型		
        /// </summary>
        public List<int> filterAlarmTypes { get; set; }

        /// <summary>
        /// 推送id：当前应用用于“财产状态变化推送”，暂时使用此字段		
        /// </summary>
        public string pushid { get; set; }

        /// <summary>
        /// 当前登录的App语言		
        /// </summary>		
        public string LoginAppLang { get; set; }

        /// <summary>
        /// 报警开关：关闭后不再接受服务器推送		
        /// </summary>		
        public bool alarmSwitch { get; set; }

        /// <summary>
        /// 当前账户极光Id		
        /// </summary>		
        public string AppId { get; set; }

        /// <summary>
        /// 扩展字段
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }

        #region 已弃用
        /// <summary>
        /// GPS设备个数【已移除】	
        /// </summary>		
        [Obsolete("已移除", false)]
        public int totalMacCount { get; set; }
        /// <summary>
        /// 有效的SIM数量（不含临时）【已移除】	
        /// </summary>		
        [Obsolete("已移除", false)]
        public int totalSIMCount { get; set; }
        /// <summary>
        /// 当家客户系统登录次数【已移除】
        /// </summary>		
        [Obsolete("已移除", false)]
        public int? ClickNumber { get; set; }
        /// <summary>
        /// 经销商系统使用者【已移除】	
        /// </summary>		
        [Obsolete("已移除", false)]
        public Guid? xyid { get; set; }
        /// <summary>
        /// 账户余额【已移除】	
        /// </summary>		
        [Obsolete("已移除", false)]
        public decimal? balance { get; set; }
        /// <summary>
        /// 公司所在位置纬度【已移除】	
        /// </summary>		
        [Obsolete("已移除", false)]
        public double? userLat { get; set; }
        /// <summary>
        /// 公司所在位置经度【已移除】	
        /// </summary>		
        [Obsolete("已移除", false)]
        public double? userLng { get; set; }
        /// <summary>
        /// 单价【已移除】	
        /// </summary>		
        [Obsolete("已移除", false)]
        public decimal? unitPrice { get; set; }
        /// <summary>
        /// 汽车美容价格【已移除】	
        /// </summary>		
        [Obsolete("已移除", false)]
        public decimal? specials { get; set; }
        /// <summary>
        /// 打蜡养护单价【已移除】	
        /// </summary>		
        [Obsolete("已移除", false)]
        public decimal? waxUnitPrice { get; set; }
        /// <summary>
        /// 打蜡养护特别特价【已移除】
        /// </summary>		
        [Obsolete("已移除", false)]
        public decimal? waxSpecialPrice { get; set; }
        /// <summary>
        ///  汽车美容图片【已移除】	
        /// </summary>		
        [Obsolete("已移除", false)]
        public string picName { get; set; }
        #endregion
    }
}
