using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// 4S dealer record of one vehicle: owner contacts, insurance, annual audit and maintenance
    /// </summary>
    public class gpsuser4s
    {
        public int id { get; set; }
        public string macid { get; set; }
        public string linkman { get; set; }
        public string linktel { get; set; }
        public string carColour { get; set; }
        public int? score { get; set; }
        public DateTime? PurchaseDate { get; set; }
        public int? clevel { get; set; }
        public string stel { get; set; }
        public string ctel { get; set; }
        public string email { get; set; }
        public string policyNumber { get; set; }
        public string hawbNumber { get; set; }
        public bool? smsNoticeMantance { get; set; }
        public int? brand { get; set; }
        public int? mantanceDefineId { get; set; }
        public DateTime? insuranceDate { get; set; }
        public int? insurerId { get; set; }
        public int? thisInsurer { get; set; }
        public DateTime? annualAuditDate { get; set; }
        public int? thisAnnual { get; set; }
        public double? lastMantanceMil { get; set; }
        public DateTime? lastMantanceDate { get; set; }
        public DateTime? nextMantanceDate { get; set; }
        public double? nextMantanceMil { get; set; }
        public int? alert { get; set; }
        public int? thisMaintainRemind { get; set; }
        public double? oilReplace { get; set; }
        public double? brakeReplace { get; set; }
        public double? tireReplace { get; set; }
        public DateTime? noticeDate1 { get; set; }
        public DateTime? noticeDate2 { get; set; }
        public DateTime? noticeDate3 { get; set; }
        public string factoryPhone { get; set; }
        public string safetyPhone { get; set; }
        public int? carWashNumber { get; set; }
        public int? WaxingNumber { get; set; }
    }
}
