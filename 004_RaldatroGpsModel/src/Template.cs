using System;
using Raldatro.GpsModel.States;

namespace Raldatro.GpsModel
{
    /// <summary>
	/// gps_Template表对数据模型.
	/// </summary>
	public class Template
    {
        /// <summary>
        /// 主键Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 模板类型：保险4 过户3 年检2 修理1 其他0
        /// </summary>
        public TemplateTypeEnum TemplateType { get; set; }
        /// <summary>
        /// 上传人ID
        /// </summary>
        public Guid UploadUserId { get; set; }

        /// <summary>
        /// 上传人账户名
        /// </summary>
        public string UploadUserName { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public long AddTime { get; set; }
        /// <summary>
        /// 模板标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 模板内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 审核状态（0未审核 1已审核 -1未通过）
        /// </summary>
        public StatusEnum Status { get; set; }
        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string ExamineName { get; set; }
        /// <summary>
        /// 审核人ID（UserId）
        /// </summary>
        public int ExamineId { get; set; }	
    }
}
