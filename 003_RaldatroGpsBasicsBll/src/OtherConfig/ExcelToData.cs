/*
 * Turns rows of an Excel file in XML form into import DTOs, with one converter class for each
 * import format: machinery records, equipment records, and IMEI-to-register-code pairs. Each
 * converter derives from XmlExcelFile<T> and overrides SetData. SetData is called with the row
 * number, one cell's text, its column index and the DTO that row fills, and it copies the trimmed
 * cell into the property that belongs to that column. Row 0 gets false and never sets a field;
 * every other row gets true. Columns whose index has no branch are ignored.
 */
using Raldatro.Framework;
using Raldatro.Framework.Log;
using GpsVms.Library.FileToData;
using System;
using System.IO;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    /// <summary>
    /// 机械信息文件转换
    /// </summary>
    internal class ExcelToDataMechanics : XmlExcelFile<MechanicsInfoImportDto>
    {
        /// <summary>
        /// The stream is handed to XmlExcelFile unchanged; reading and row handling happen in the
        /// base class.
        /// </summary>
        public ExcelToDataMechanics(System.IO.Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Maps columns 0 to 39 onto MechanicsInfoImportDto. The order is fixed by the index
        /// checks, not by the property order in the DTO: for example Macid is column 39, the last
        /// one, though it is declared before the insurance fields. A cell in column 40 or later is
        /// ignored.
        /// </summary>
        protected override bool SetData(int line, string input, int index, MechanicsInfoImportDto data)
        {
            // Row 0 returns false before any column is read, so none of its cells reach the DTO.
            if (line == 0) return false;

            // Every cell is kept as trimmed text, dates and numbers included (FactoryTimeS,
            // PurchaseDateS, Capacity), so this converter does no parsing.
            try
            {
                if (index == 0)
                    data.PlateNumber = input.Trim();
                if (index == 1)
                    data.PlateCode = input.Trim();
                if (index == 2)
                    data.MechanicalType = input.Trim();
                if (index == 3)
                    data.OwnerName = input.Trim();
                if (index == 4)
                    data.AllName = input.Trim();
                if (index == 5)
                    data.Registrar = input.Trim();
                if (index == 6)
                    data.Mailbox = input.Trim();
                if (index == 7)
                    data.OwnerTel = input.Trim();
                if (index == 8)
                    data.MobilePhone = input.Trim();
                if (index == 9)
                    data.PostalAddress = input.Trim();
                if (index == 10)
                    data.Address = input.Trim();
                if (index == 11)
                    data.IdCode = input.Trim();
                if (index == 12)
                    data.RecordDate = input.Trim();
                if (index == 13)
                    data.MechanicalBrand = input.Trim();
                if (index == 14)
                    data.MechanicalModel = input.Trim();
                if (index == 15)
                    data.Manufacturer = input.Trim();
                if (index == 16)
                    data.VINNumber = input.Trim();
                if (index == 17)
                    data.FactoryTimeS = input.Trim();
                if (index == 18)
                    data.EngineModel = input.Trim();
                if (index == 19)
                    data.EngineNumber = input.Trim();
                if (index == 20)
                    data.EnginePower = input.Trim();
                if (index == 21)
                    data.EngineDisplacement = input.Trim();
                if (index == 22)
                    data.WholeMachineQuality = input.Trim();
                if (index == 23)
                    data.ShapeSize = input.Trim();
                if (index == 24)
                    data.Color = input.Trim();
                if (index == 25)
                    data.Gunuse = input.Trim();
                if (index == 26)
                    data.WalkWay = input.Trim();
                if (index == 27)
                    data.FuelType = input.Trim();
                if (index == 28)
                    data.FactoryNumber = input.Trim();
                if (index == 29)
                    data.Remarks = input.Trim();

                // Columns 30 to 36 carry the insurance and review fields, after Remarks in column
                // 29.
                if (index == 30)
                    data.PolicyNumber = input.Trim();
                if (index == 31)
                    data.InsuranceCarriers = input.Trim();
                if (index == 32)
                    data.SecureType = input.Trim();
                if (index == 33)
                    data.PurchaseDateS = input.Trim();
                if (index == 34)
                    data.SecureTimeExpS = input.Trim();
                if (index == 35)
                    data.SwapInfo = input.Trim();
                if (index == 36)
                    data.AnnualReviewStatus = input.Trim();
                if (index == 37)
                    data.Capacity = input.Trim();
                if (index == 38)
                    data.Identification = input.Trim();
                // Column 39 is the device id (Macid) that links the machinery row to a device.
                if (index == 39)
                    data.Macid = input.Trim();
            }
            catch (System.Exception ex)
            {
                // Any exception while setting a field, such as a null cell reaching Trim, is only
                // logged, and the row still returns true with that field unset.
                Logger.Error(ex.ToString());
            }

            return true;
        }
    }
    
    /// <summary>
    /// Every property is a string, so values are checked or converted later, if at all.
    /// </summary>
    internal class MechanicsInfoImportDto
    {
        /// <summary>
        /// 机械号牌
        /// </summary>
        public string PlateNumber { set; get; }
        /// <summary>
        /// 机械号牌编码
        /// </summary>
        public string PlateCode { set; get; }
        /// <summary>
        /// 机械类型
        /// </summary>
        public string MechanicalType { set; get; }
        /// <summary>
        /// 机主简写
        /// </summary>
        public string OwnerName { set; get; }
        /// <summary>
        /// 机主全称
        /// </summary>
        public string AllName { set; get; }
        /// <summary>
        /// 法人代表
        /// </summary>
        public string Registrar { set; get; }
        /// <summary>
        /// 邮箱信箱
        /// </summary>
        public string Mailbox { set; get; }
        /// <summary>
        /// 负责人电话
        /// </summary>
        public string OwnerTel { set; get; }
        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone { set; get; }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostalAddress { set; get; }
        /// <summary>
        /// 住址
        /// </summary>
        public string Address { set; get; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCode { set; get; }
        /// <summary>
        /// 办理日期
        /// </summary>
        public string RecordDate { set; get; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string MechanicalBrand { set; get; }
        /// <summary>
        /// 型号
        /// </summary>
        public string MechanicalModel { set; get; }
        /// <summary>
        /// 厂家
        /// </summary>
        public string Manufacturer { set; get; }
        /// <summary>
        /// 车架号
        /// </summary>
        public string VINNumber { set; get; }
        /// <summary>
        /// 出厂时间
        /// </summary>
        public string FactoryTimeS { get; set; }
        /// <summary>
        /// 发动机型号
        /// </summary>
        public string EngineModel { set; get; }
        /// <summary>
        /// 发动机号
        /// </summary>
        public string EngineNumber { set; get; }
        /// <summary>
        /// 发动机功率
        /// </summary>
        public string EnginePower { set; get; }
        /// <summary>
        /// 发动机排量
        /// </summary>
        public string EngineDisplacement { set; get; }
        /// <summary>
        /// 整机质量
        /// </summary>
        public string WholeMachineQuality { set; get; }
        /// <summary>
        /// 外形尺寸
        /// </summary>
        public string ShapeSize { set; get; }
        /// <summary>
        /// 颜色
        /// </summary>
        public string Color { set; get; }
        /// <summary>
        /// 用途
        /// </summary>
        public string Gunuse { set; get; }
        /// <summary>
        /// 行进方式
        /// </summary>
        public string WalkWay { set; get; }
        /// <summary>
        /// 燃料类型
        /// </summary>
        public string FuelType { set; get; }
        /// <summary>
        /// 出厂编号
        /// </summary>
        public string FactoryNumber { set; get; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { set; get; }
        /// <summary>
        /// 机编码
        /// </summary>
        public string Macid { set; get; }
        /// <summary>
        /// 保险单号
        /// </summary>
        public string PolicyNumber { set; get; }
        /// <summary>
        /// 保险公司
        /// </summary>
        public string InsuranceCarriers { set; get; }
        /// <summary>
        /// 保险种类
        /// </summary>
        public string SecureType { set; get; }
        /// <summary>
        /// 购买时间
        /// </summary>
        public string PurchaseDateS { set; get; }
        /// <summary>
        /// 到期时间
        /// </summary>
        public string SecureTimeExpS { set; get; }
        /// <summary>
        /// 更新或收回信息
        /// </summary>
        public string SwapInfo { set; get; }
        /// <summary>
        /// 年审状态
        /// </summary>
        public string AnnualReviewStatus { set; get; }
        /// <summary>
        /// 载重量（吨）
        /// </summary>
        public string Capacity { set; get; }
        /// <summary>
        /// 是否标识保养
        /// </summary>
        public string Identification { set; get; }
       
    }

    /// <summary>
    /// 导入设备时候的格式
    /// </summary>
    internal class ExcelToDataImportEquipment : XmlExcelFile<ImportEquipmentDto>
    {
        /// <summary>
        /// The stream goes to XmlExcelFile unchanged, as in the other converters.
        /// </summary>
        public ExcelToDataImportEquipment(Stream stream)
            : base(stream)
        {
        }
        /// <summary>
        /// Maps eight columns in this order: full owner name, SIM number, macid, start date, end
        /// date, device name, owner name, phone. Only one branch runs per cell. There is no
        /// try/catch here, so an exception while reading a cell leaves SetData.
        /// </summary>
        protected override bool SetData(int line, string input, int index, ImportEquipmentDto data)
        {
            // Row 0 is refused the same way as in the machinery converter.
            if (line == 0) return false;
            if (index == 0)
                data.fullName = input.Trim();
            else if (index == 1)
                data.sim = input.Trim();
            else if (index == 2)
                data.macid = input.Trim();
            else if (index == 3)
            {
                DateTime time;
                // A start date that does not parse, such as a blank cell or "abc", becomes the
                // current UTC time. "2015-01-01" parses to that date, read with the current
                // culture's rules.
                if (!DateTime.TryParse(input.Trim(), out time))
                    time = DateTime.UtcNow;
                data.strTime = time;
            }
            else if (index == 4)
            {
                DateTime time;
                // A missing or unreadable end date becomes one year after the current UTC time, so
                // a blank cell on a row read on 2015-03-01 gives an end date of 2016-03-01.
                if (!DateTime.TryParse(input.Trim(), out time))
                    time = DateTime.UtcNow.AddYears(1);
                data.endTime = time;
            }
            else if (index == 5)
                data.macName = input.Trim();
            else if (index == 6) 
                data.name = input.Trim();
            else if (index == 7)
                data.tel = input.Trim();
            // Every row after row 0 reports true, even when both date cells fell back to defaults.
            return true;
        }
    }
    /// <summary>
    /// strTime and endTime are always set for rows the converter handled, because both date columns
    /// have fallbacks; the other fields stay null when their column is absent.
    /// </summary>
    internal class ImportEquipmentDto
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string macid { set; get; }
        /// <summary>
        /// SIM卡号
        /// </summary>
        public string sim { set; get; }
        /// <summary>
        /// 机主名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string macName { get; set; }
        /// <summary>
        /// 机主全称
        /// </summary>
        public string fullName { get; set; }
        /// <summary>
        /// 起始时间（格式：2015-01-01）
        /// </summary>
        public DateTime strTime { get; set; }
        /// <summary>
        /// 到期时间（格式：2015-01-01） 不填则自动添加一年
        /// </summary>
        public DateTime endTime { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string tel { get; set; }
    }
    /// <summary>
    /// 页面格式化文件转换
    /// </summary>
    internal class ExcelToDataBRADANEX : XmlExcelFile<RegisterCodeBRADANEX>
    {
        public ExcelToDataBRADANEX(Stream stream)
            : base(stream)
        {
        }
        /// <summary>
        /// Reads only column 0 as the IMEI and column 1 as the register code; any further columns
        /// are ignored.
        /// </summary>
        protected override bool SetData(int line, string input, int index, RegisterCodeBRADANEX data)
        {
            // Row 0 is refused as in the other converters.
            if (line == 0) return false;
            if (index == 0)
                data.IMEI = input.Trim();
            else if (index == 1)
            {
                data.RegisterCode = input.Trim();
            }
            // True is returned for every row after row 0, whether or not either column had text.
            return true;
        }
    }
    /// <summary>
    /// 导入过来的注册模型
    /// </summary>
    internal class RegisterCodeBRADANEX
    {
        /// <summary>
        /// IMEI
        /// </summary>
        public string IMEI { get; set; }

        /// <summary>
        /// 终端唯一识别码
        /// </summary>
        public string RegisterCode { get; set; }
    }
}
