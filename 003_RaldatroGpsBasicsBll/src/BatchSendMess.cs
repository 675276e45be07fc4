/*
 * Writes one message per receiver into two tables by bulk copy. Every row gets the same sender
 * Guid, title, context and timestamp, and the second table's rows also carry two push flags. Both
 * DataTables are filled in a single loop before anything is written, then the first table is
 * copied and then the second.
 */
using System;
using System.Data;

namespace Raldatro.GpsBasicsBll
{
    [Obsolete("使用的是SQL数据库", false)]
    public class BatchSendMess
    {
        public void batchSendMess(string[] receive_idAry, Guid school_id, string title, string context)
        {
            // Column-name lists passed to the bulk copy with each table; they match the columns
            // added to that table below, in the same order.
            string[] strs = new string[] {
                    "send_id",
                    "receive_id",
                    "title",
                    "context",
                    "send_time",
                    "receiveState"
                };
            string[] strArrays = new string[] {
                    "send_id",
                    "receive_id",
                    "title",
                    "context",
                    "send_time",
                    "receiveState",
                    "isWeChatPush",
                    "isAppPush"
                };
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("send_id", typeof(System.Guid));
            dataTable.Columns.Add("receive_id", typeof(System.Int32));
            dataTable.Columns.Add("title", typeof(System.String));
            dataTable.Columns.Add("context", typeof(System.String));
            dataTable.Columns.Add("send_time", typeof(System.DateTime));
            dataTable.Columns.Add("receiveState", typeof(System.Boolean));
            DataTable dataTable1 = new DataTable();
            dataTable1.Columns.Add("send_id", typeof(System.Guid));
            dataTable1.Columns.Add("receive_id", typeof(System.Int32));
            dataTable1.Columns.Add("title", typeof(System.String));
            dataTable1.Columns.Add("context", typeof(System.String));
            dataTable1.Columns.Add("send_time", typeof(System.DateTime));
            dataTable1.Columns.Add("receiveState", typeof(System.Boolean));
            dataTable1.Columns.Add("isWeChatPush", typeof(System.Int32));
            dataTable1.Columns.Add("isAppPush", typeof(System.Int32));
            // Taken once before the loop so every row of both tables shares one UTC send_time.
            DateTime utcNow = DateTime.UtcNow;
            // An empty receiver array leaves both tables empty, and they are still handed to the
            // bulk copy.
            for (int i = 0; i < receive_idAry.Length; i += 1)
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow["send_id"] = school_id;
                // Convert.ToInt32 throws on a non-numeric id; because this happens while filling
                // the tables, nothing has been copied yet when it throws.
                dataRow["receive_id"] = Convert.ToInt32(receive_idAry[i]);
                dataRow["title"] = title;
                dataRow["context"] = context;
                dataRow["send_time"] = utcNow;
                dataRow["receiveState"] = false;
                dataTable.Rows.Add(dataRow);
                DataRow row1 = dataTable1.NewRow();
                row1["send_id"] = school_id;
                row1["receive_id"] = Convert.ToInt32(receive_idAry[i]);
                row1["title"] = title;
                row1["context"] = context;
                row1["send_time"] = utcNow;
                row1["receiveState"] = false;
                row1["isWeChatPush"] = false;
                row1["isAppPush"] = false;
                dataTable1.Rows.Add(row1);
            }

            SqlBulkCopyUtlis sqlBulkCopyUtlis = new SqlBulkCopyUtlis();
            // This copy is outside the try, so its exception propagates and the second table is
            // never copied.
            sqlBulkCopyUtlis.intervene(dataTable, strs, "gpsSendInfo");
            try
            {
                // Any failure here is swallowed, so the gpsSendInfo rows already written remain
                // even when gpsSendInfoPush gets none.
                sqlBulkCopyUtlis.intervene(dataTable1, strArrays, "gpsSendInfoPush");
            }
            catch
            {
            }
        }
    }
}
