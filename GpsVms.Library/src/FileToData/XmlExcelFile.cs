using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace GpsVms.Library.FileToData
{
    /// <summary>
    /// 把 Excel 文件(.xls 或 .xlsx)的第一张表逐行转成 T：每个单元格交给 SetData，
    /// SetData 对某格返回 false 时整行不要(如表头)。
    /// </summary>
    public abstract class XmlExcelFile<T> where T : new()
    {
        private readonly Stream stream;

        protected XmlExcelFile(Stream stream)
        {
            this.stream = stream;
        }

        /// <param name="line">行号，从 0 起</param>
        /// <param name="input">单元格文本</param>
        /// <param name="index">列号，从 0 起</param>
        /// <param name="data">本行的对象</param>
        /// <returns>false 时本行不要</returns>
        protected abstract bool SetData(int line, string input, int index, T data);

        /// <summary>
        /// Every row of the first sheet that SetData keeps, blank rows left out.
        /// </summary>
        public IList<T> GetList()
        {
            var list = new List<T>();
            var formatter = new DataFormatter();
            using (var workbook = WorkbookFactory.Create(stream))
            {
                var sheet = workbook.GetSheetAt(0);
                for (var line = sheet.FirstRowNum; line <= sheet.LastRowNum; line++)
                {
                    var row = sheet.GetRow(line);
                    if (row == null || row.LastCellNum <= 0)
                        continue;
                    var data = new T();
                    var keep = true;
                    var blank = true;
                    for (var index = 0; index < row.LastCellNum && keep; index++)
                    {
                        var cell = row.GetCell(index);
                        var text = cell == null ? "" : formatter.FormatCellValue(cell);
                        if (text.Trim().Length > 0)
                            blank = false;
                        keep = SetData(line, text, index, data);
                    }
                    if (keep && !blank)
                        list.Add(data);
                }
            }
            return list;
        }
    }
}
