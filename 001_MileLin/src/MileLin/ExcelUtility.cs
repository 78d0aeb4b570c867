using System.IO;
using System.Data;
using ExcelDataReader;

namespace MileLin
{
    /// <summary>
    /// Excel
    /// </summary>
    public class ExcelUtility
    {
        /// <summary>
        /// LeggiFileExcel
        /// </summary>
        /// <param name="FileName">Nome del file XLS o XLSX di Excel da leggere.</param>
        /// <returns></returns>
        static public DataSet LeggiFileExcel(string FileName)
        {
            // NB. Sul desktop.ini del sottodirectory Documenti_Condivisi occorre mettere l'attributo "Visualizza come non modificabile"
            // altrimento appare una finestra di dialog "Salva con nome ... in formato CSV" che non consente di accettare la Enter
            string temp_fileName = Path.GetTempFileName();
            // GetTempFileName has already created an empty file with this name, so the copy must
            // overwrite it; the reader then opens only the copy, never FileName itself.
            File.Copy(FileName, temp_fileName, true);
            FileStream stream = File.Open(temp_fileName, FileMode.Open, FileAccess.Read);
            ExcelDataReaderC DataReaderC = new ExcelDataReaderC(stream);
            stream.Flush();
            stream.Close();
            File.Delete(temp_fileName);
            return DataReaderC.WorkbookData;
        }
    }     
}
