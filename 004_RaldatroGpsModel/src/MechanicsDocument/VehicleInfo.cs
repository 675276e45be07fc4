using System;

namespace Raldatro.GpsModel.MechanicsDocument
{
    /// <summary>
    /// 机械车辆信息(机械档案的一部分)
    /// </summary>
    public class VehicleInfo
    {
        /// <summary>
        /// VINNumber
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// PlateCode
        /// </summary>
        public string PlateCode { get; set; }
        /// <summary>
        /// AllName
        /// </summary>
        public string AllName { get; set; }
        /// <summary>
        /// IdCode
        /// </summary>
        public string IdCode { get; set; }
        /// <summary>
        /// Address
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// MobilePhone
        /// </summary>
        public string MobilePhone { get; set; }
        /// <summary>
        /// MechanicalBrand
        /// </summary>
        public string MechanicalBrand { get; set; }
        /// <summary>
        /// MechanicalModel
        /// </summary>
        public string MechanicalModel { get; set; }
        /// <summary>
        /// Color
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// EngineModel
        /// </summary>
        public string EngineModel { get; set; }
        /// <summary>
        /// EngineNumber
        /// </summary>
        public string EngineNumber { get; set; }
        /// <summary>
        /// EnginePower
        /// </summary>
        public string EnginePower { get; set; }
        /// <summary>
        /// EngineDisplacement
        /// </summary>
        public string EngineDisplacement { get; set; }
        /// <summary>
        /// FactoryNumber
        /// </summary>
        public string FactoryNumber { get; set; }
        /// <summary>
        /// FactoryTimeS
        /// </summary>
        public string FactoryTimeS { get; set; }
        /// <summary>
        /// FuelType
        /// </summary>
        public string FuelType { get; set; }
        /// <summary>
        /// Gunuse
        /// </summary>
        public string Gunuse { get; set; }
        /// <summary>
        /// Identification
        /// </summary>
        public string Identification { get; set; }
        /// <summary>
        /// InsuranceCarriers
        /// </summary>
        public string InsuranceCarriers { get; set; }
        /// <summary>
        /// Manufacturer
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// PolicyNumber
        /// </summary>
        public string PolicyNumber { get; set; }
        /// <summary>
        /// PurchaseDateS
        /// </summary>
        public string PurchaseDateS { get; set; }
        /// <summary>
        /// RecordDate
        /// </summary>
        public string RecordDate { get; set; }
        /// <summary>
        /// Registrar
        /// </summary>
        public string Registrar { get; set; }
        /// <summary>
        /// SecureTimeExpS
        /// </summary>
        public string SecureTimeExpS { get; set; }
        /// <summary>
        /// SecureType
        /// </summary>
        public string SecureType { get; set; }
        /// <summary>
        /// ShapeSize
        /// </summary>
        public string ShapeSize { get; set; }
        /// <summary>
        /// SwapInfo
        /// </summary>
        public string SwapInfo { get; set; }
        /// <summary>
        /// WalkWay
        /// </summary>
        public string WalkWay { get; set; }
        /// <summary>
        /// WholeMachineQuality
        /// </summary>
        public string WholeMachineQuality { get; set; }
        /// <summary>
        /// Capacity
        /// </summary>
        public string Capacity { get; set; }
        /// <summary>
        /// AnnualReviewStatus
        /// </summary>
        public string AnnualReviewStatus { get; set; }
        /// <summary>
        /// 购买日期(UTC)
        /// </summary>
        public DateTime PurchaseDate { get; set; }
        /// <summary>
        /// 保险到期(UTC)
        /// </summary>
        public DateTime SecureTimeExp { get; set; }
        /// <summary>
        /// 出厂日期(UTC)
        /// </summary>
        public DateTime FactoryTime { get; set; }
    }
}
