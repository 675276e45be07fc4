using System.IO;
using GpsVms.Library.FileToData;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Raldatro.OpenApi.WeiXin.Extended.Payment;
using Xunit;

namespace Raldatro.Tests.OutsideServices
{
    public class OutsideServicesTests
    {
        /// <summary>
        /// The signature of WeChat Pay's own worked example: empty fields left out, names in ASCII order.
        /// </summary>
        [Fact]
        public void PaymentSignMatchesTheDocumentedExample()
        {
            var sign = new PaymentSign().CreateSign(new
            {
                nonce_str = "ibuaiVcKdpRxkhJA",
                appid = "wxd930ea5d5a258f4f",
                mch_id = "10000100",
                device_info = "1000",
                body = "test",
                attach = (string)null
            }, "192006250b4c09247ec02edce69f6a2d");
            Assert.Equal("9A0A8659F005D6984697E2CA0A9CF3B7", sign);
        }

        private class Row
        {
            public string Imei { get; set; }
            public string Code { get; set; }
        }

        private class RowFile : XmlExcelFile<Row>
        {
            public RowFile(Stream stream) : base(stream) { }

            protected override bool SetData(int line, string input, int index, Row data)
            {
                if (line == 0) return false;
                if (index == 0) data.Imei = input;
                else if (index == 1) data.Code = input;
                return true;
            }
        }

        [Fact]
        public void ExcelImportSkipsTheRowsThatSetDataRefusesAndBlankRows()
        {
            var workbook = new XSSFWorkbook();
            var sheet = workbook.CreateSheet("import");
            var header = sheet.CreateRow(0);
            header.CreateCell(0).SetCellValue("IMEI");
            header.CreateCell(1).SetCellValue("Code");
            var first = sheet.CreateRow(1);
            first.CreateCell(0).SetCellValue("866104020000001");
            first.CreateCell(1).SetCellValue(42);
            sheet.CreateRow(2).CreateCell(0).SetCellValue("");
            sheet.CreateRow(3).CreateCell(0).SetCellValue("866104020000002");
            var file = new MemoryStream();
            workbook.Write(file);

            var rows = new RowFile(new MemoryStream(file.ToArray())).GetList();

            Assert.Equal(2, rows.Count);
            Assert.Equal("866104020000001", rows[0].Imei);
            Assert.Equal("42", rows[0].Code);
            Assert.Equal("866104020000002", rows[1].Imei);
            Assert.Null(rows[1].Code);
        }
    }
}
