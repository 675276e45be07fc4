using System;

namespace Raldatro.GpsModel.Advertisings
{
    /// <summary>
    /// 待审核列表
    /// </summary>
    public class PictureAdvertisement
    {
        public PictureAdvertisement()
        {
            // Only AddTime is preset, in UTC. Id stays Guid.Empty until it is assigned, and Status
            // defaults to Ok (0).
            AddTime = DateTime.UtcNow;
        }

        /// <summary>
        /// 广告Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 上传用户Id
        /// </summary>
        public Guid UploadUserId { get; set; }
        /// <summary>
        /// 上传用户姓名
        /// </summary>
        public string UploadUserName { get; set; }
        /// <summary>
        /// 图片名字
        /// </summary>
        public string PicName { get; set; }
        /// <summary>
        /// 广告页面使用类型
        /// </summary>
        public AdvertisementTypeEnum Type { get; set; }
        /// <summary>
        /// 图片Url
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        public StatusEnum Status { get; set; }

        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string ExamineName { get; set; }

        /// <summary>
        /// 审核人的Id
        /// </summary>
        public int ExamineId { get; set; }
    }
}
