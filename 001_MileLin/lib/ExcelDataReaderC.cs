using System.Data;
using System.IO;
using ExcelDataReader;

namespace MileLin
{
    /// <summary>
    /// Reads a whole Excel workbook (.xls or .xlsx) from a stream into WorkbookData: one table a
    /// sheet, named after it, with columns Column0, Column1, ... and one row a sheet row.
    /// </summary>
    public class ExcelDataReaderC
    {
        public DataSet WorkbookData = new DataSet();

        public ExcelDataReaderC(Stream stream)
        {
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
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
