using System.Data;
using System.IO;
using ExcelDataReader;

namespace MileLin
{
    /// <summary>
    /// Reads a whole Excel workbook (.xls or .xlsx) from a stream into WorkbookData: one table a
    /// sheet, named after it, with columns Column0, Column1, ... and one row a sheet row. The
    /// stream stays open.
    /// </summary>
    public class ExcelDataReaderC
    {
        public DataSet WorkbookData = new DataSet();

        public ExcelDataReaderC(Stream stream)
        {
            // The caller flushes and closes the stream itself afterwards, so the reader leaves it open.
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream, new ExcelReaderConfiguration { LeaveOpen = true }))
            {
                do
                {
                    DataTable t = WorkbookData.Tables.Add(reader.Name);
                    while (reader.Read())
                    {
                        while (t.Columns.Count < reader.FieldCount)
                            t.Columns.Add("Column" + t.Columns.Count, typeof(object));
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        t.Rows.Add(row);
                    }
                } while (reader.NextResult());
            }
        }
    }
}
