using System;

namespace Raldatro.LocationService.Dtos.Enterprise
{
    /// <summary>
    /// 车主信息DTO，用于webapi参数的传递
    /// </summary>
    public class CarOwnerInfoDto 
    {
        /// <summary>
        /// ID 索引
        /// </summary>
        public Guid Id { get; set; }

            /// <summary>
        /// 车主姓名
        /// </summary>
        public String OwnersName { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        public String IdentityNumber { get; set; }

        /// <summary>
        /// 证件编号
        /// </summary>
        public String CertificateNumber { get; set; }

        /// <summary>
        /// 证件证件所在地
        /// </summary>
        public String CertificateAddress { get; set; }

        /// <summary>
        /// 通信地址
        /// </summary>
        public String DestinationSite { get; set; }

        /// <summary>
        /// 车主手机号
        /// </summary>
        public String CarOwnerPhone { get; set; }

        /// <summary>
        /// 车主邮箱
        /// </summary>
        public String CarOwnerEmail { get; set; }

        /// <summary>
        /// 工作单位
        /// </summary>
        public String WorkUnit { get; set; }

        /// <summary>
        /// 邮寄地址
        /// </summary>
        public String PostalAddress { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public String PostCode { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public String Gender { get; set; }
    }
}
