using System;
using System.Collections.Generic;
using System.Linq;

namespace DBAccess.Context
{
    /// <summary>
    /// The stored procedures, each a function of the same name in DBAccess/sql/schema.sql. The
    /// paged ones return their rows with the number of matching rows in a column total_count,
    /// which fills the ref parameters.
    /// </summary>
    public partial class DataRaldatroVMSDataContext
    {
        /// <summary>
        /// Names of the maintenance items in <paramref name="items"/> (ids, comma separated); with
        /// no items, the item project <paramref name="id"/>: its mileage and its items' names.
        /// </summary>
        public List<sp_s4GetMantanceItemResult> sp_s4GetMantanceItem(int? id, string items)
        {
            return Call<sp_s4GetMantanceItemResult>("sp_s4getmantanceitem", id, items);
        }

        /// <summary>
        /// Counts the documents that expire within 30 days (or have expired) for the users in
        /// <paramref name="ids"/> (comma separated).
        /// </summary>
        public int sp_ExpireRemind(string ids, ref int? mainDateCount, ref int? helpCount, ref int? collisionCount, ref int? reservationCount, ref int? safetyCount, ref int? examinedCount)
        {
            var counts = Call<sp_ExpireRemindResult>("sp_expireremind", ids).Single();
            mainDateCount = counts.mainDateCount;
            helpCount = counts.helpCount;
            collisionCount = counts.collisionCount;
            reservationCount = counts.reservationCount;
            safetyCount = counts.safetyCount;
            examinedCount = counts.examinedCount;
            return 0;
        }

        /// <summary>
        /// A page of the outlets whose owners match <paramref name="where"/> (" and id in(...)").
        /// </summary>
        public List<sp_networkListResult> sp_networkList(string where, int? total, int? pageSize, int? currentPage, ref int? totalCount, ref int? totalPages)
        {
            return Paged<sp_networkListResult>("sp_networklist", pageSize, ref totalCount, ref totalPages, where, pageSize, currentPage);
        }

        /// <summary>
        /// Bookings that match <paramref name="where"/>, times shifted by <paramref name="timeZone"/> hours.
        /// </summary>
        public List<sp_reservationListResult> sp_reservationList(string where, double? timeZone)
        {
            return Call<sp_reservationListResult>("sp_reservationlist", where, timeZone);
        }

        /// <summary>
        /// A page of the OBD fault codes, only those named in <paramref name="codes"/> when it is
        /// not empty. <paramref name="columns"/> is the column list the caller reads.
        /// </summary>
        public List<sp_4sObdCodeResult> sp_4sObdCode(string codes, int? total, int? pageSize, int? currentPage, ref int? totalCount, ref int? totalPages, string columns)
        {
            return Paged<sp_4sObdCodeResult>("sp_4sobdcode", pageSize, ref totalCount, ref totalPages, codes, pageSize, currentPage);
        }

        /// <summary>
        /// A page of the messages that match <paramref name="where"/>, with the sender's name.
        /// </summary>
        public List<sp_viewMessageResult> sp_viewMessage(string where, int? total, int? pageSize, int? currentPage, ref int? totalCount, ref int? totalPages)
        {
            return Paged<sp_viewMessageResult>("sp_viewmessage", pageSize, ref totalCount, ref totalPages, where, pageSize, currentPage);
        }

        /// <summary>
        /// A page of the cell positions that match <paramref name="where"/>; <paramref name="order"/>
        /// 1 puts the newest first.
        /// </summary>
        public List<sp_gpsCellLatlngListResult> sp_gpsCellLatlngList(string where, int? total, int? pageSize, int? currentPage, ref int? totalCount, ref int? totalPages, int? order)
        {
            return Paged<sp_gpsCellLatlngListResult>("sp_gpscelllatlnglist", pageSize, ref totalCount, ref totalPages, where, pageSize, currentPage, order);
        }

        /// <summary>
        /// A page of the platform's recharge and consumption log that matches <paramref name="where"/>.
        /// </summary>
        public List<sp_systemConsumelogResult> sp_systemConsumelog(string where, int? total, int? pageSize, int? currentPage, ref int? totalCount, ref int? totalPages)
        {
            return Paged<sp_systemConsumelogResult>("sp_systemconsumelog", pageSize, ref totalCount, ref totalPages, where, pageSize, currentPage);
        }

        List<T> Call<T>(string function, params object[] values) where T : new()
        {
            return Select<T>("SELECT * FROM " + function + "(" + string.Join(", ", values.Select((v, i) => "@p" + i)) + ")", values);
        }

        List<T> Paged<T>(string function, int? pageSize, ref int? totalCount, ref int? totalPages, params object[] values) where T : PagedRow, new()
        {
            var rows = Call<T>(function, values);
            long count = rows.Count > 0 ? rows[0].total_count : 0;
            totalCount = (int)count;
            totalPages = pageSize > 0 ? (int)((count + pageSize.Value - 1) / pageSize.Value) : 0;
            return rows;
        }
    }

    /// <summary>
    /// A row of a paged procedure: it carries the number of rows that matched.
    /// </summary>
    public abstract class PagedRow
    {
        public long total_count { get; set; }
    }

    public class sp_s4GetMantanceItemResult
    {
        public int? mil { get; set; }
        public string MantanceItem { get; set; }
    }

    public class sp_ExpireRemindResult
    {
        public int? mainDateCount { get; set; }
        public int? helpCount { get; set; }
        public int? collisionCount { get; set; }
        public int? reservationCount { get; set; }
        public int? safetyCount { get; set; }
        public int? examinedCount { get; set; }
    }

    public class sp_networkListResult : PagedRow
    {
        public int id { get; set; }
        public string networkName { get; set; }
        public double? lat { get; set; }
        public double? lng { get; set; }
        public DateTime? addTime { get; set; }
        public int? networkType { get; set; }
        public int? radius { get; set; }
    }

    public class sp_reservationListResult
    {
        public int id { get; set; }
        public string macid { get; set; }
        public string linkman { get; set; }
        public string linktel { get; set; }
        public DateTime? reserveTime { get; set; }
        public string reserveType { get; set; }
        public bool? reserveStatus { get; set; }
        public string depiction { get; set; }
    }

    public class sp_4sObdCodeResult : PagedRow
    {
        public int id { get; set; }
        public int? obdcode { get; set; }
        public string obdcodestr { get; set; }
        public string obddescription { get; set; }
        public string obddescription_en { get; set; }
    }

    public class sp_viewMessageResult : PagedRow
    {
        public int id { get; set; }
        public string title { get; set; }
        public string context { get; set; }
        public DateTime? send_time { get; set; }
        public bool? receiveState { get; set; }
        public string deptname { get; set; }
    }

    public class sp_gpsCellLatlngListResult : PagedRow
    {
        public int id { get; set; }
        public string macid { get; set; }
        public int? mcc { get; set; }
        public int? mnc { get; set; }
        public int? lac { get; set; }
        public int? cell { get; set; }
        public double? lat { get; set; }
        public double? lng { get; set; }
        public string title { get; set; }
        public DateTime? sdatetime { get; set; }
    }

    public class sp_systemConsumelogResult : PagedRow
    {
        public int id { get; set; }
        public string handleType { get; set; }
        public string handleIP { get; set; }
        public string receiveUserName { get; set; }
        public string userid { get; set; }
        public string describe { get; set; }
        public decimal? balanceChange { get; set; }
        public decimal? totolBalance { get; set; }
        public DateTime? addtime { get; set; }
    }
}
