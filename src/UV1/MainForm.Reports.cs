/*
 * Writes device tables into Excel .xls reports through NPOI. Each Create method hands SaveReport a
 * template path, a file name and a fill callback. SaveReport loads the template or starts an empty
 * book, lets the callback append rows to the first sheet, and writes the book into Exp_Dir. AddRow
 * always puts its row below the rows already on the sheet. AddProperties turns a table object into
 * rows by reflection over its properties that carry DisplayName.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using static ViAna1.ViAnas_Class;

namespace UV1
{
    /// <summary>
    /// Отчеты Excel (.xls) по шаблонам из настроек
    /// </summary>
    public partial class MainForm
    {
        // значений одного канала в таблице фаз (фильтры x точки)
        private const int PhaseChannelLen = V1_Const.NumFilterFreq * V1_Const.NumPhasePoint;

        /// <summary>
        /// Only this report appends ".xls" to FileName; the calibration reports use the name as
        /// given. After the header rows comes one row per point, with point i in the outer loop and
        /// axis j in the inner one, each holding amplitude and phase of three harmonics and then
        /// CircleFreq.
        /// </summary>
        private string CreateExcellHarmTableReport_Viana1(string FileName, THarmonicasTable HT)
        {
            return SaveReport(XLS_HarmTable, FileName + ".xls", sheet =>
            {
                AddRow(sheet, "ID", HT.HT_Hdr.ID);
                AddRow(sheet, "ver", HT.HT_Hdr.ver);
                AddRow(sheet, "size", HT.HT_Hdr.size);
                AddRow(sheet, "CRC", HT.HT_Hdr.CRC);
                AddRow(sheet, "NumAxis", HT.NumAxis);
                AddRow(sheet, "NumPoint", HT.NumPoint);
                AddRow(sheet, "UserNumber", HT.UserNumber);
                THarmPoint[,] Points = HT.VectPoint2;
                for (int i = 0; i < V1_Const.NumHarmPoints; i++)
                    for (int j = 0; j < V1_Const.NumHarmAxis; j++)
                    {
                        THarmPoint P = Points[i, j];
                        AddRow(sheet, "VectPoint2[" + i + "," + j + "]",
                            P.H1.A, P.H1.Ph, P.H2.A, P.H2.Ph, P.H3.A, P.H3.Ph, P.CircleFreq);
                    }
            });
        }

        private string CreateExcellCalibrationReport_Viana1(string FileName, TServConst_V1 SC)
        {
            return SaveReport(XLS_Calibr_Sample_V1, FileName, sheet => AddProperties(sheet, SC));
        }

        private string CreateExcellCalibrationReport_Viana4(string FileName, TServConst_V4 SC)
        {
            return SaveReport(XLS_Calibr_Sample_V4, FileName, sheet => AddProperties(sheet, SC));
        }

        // шаблон (или новая книга), таблица в первый лист, сохранение в каталог экспорта
        private string SaveReport(string Template, string FileName, Action<ISheet> Fill)
        {
            IWorkbook book;
            // A missing template is not an error: the rows then go into a new workbook, and its
            // first sheet is created below.
            if (File.Exists(Template))
                using (FileStream stream = File.OpenRead(Template))
                    book = new HSSFWorkbook(stream);
            else
                book = new HSSFWorkbook();

            Fill(book.NumberOfSheets > 0 ? book.GetSheetAt(0) : book.CreateSheet());

            // File.Create overwrites a report of the same name that is already in the export
            // folder.
            string path = Exp_Dir + "\\" + FileName;
            using (FileStream stream = File.Create(path))
                book.Write(stream);
            return path;
        }

        // строка после содержимого листа: имя в первой колонке, затем значения
        private static void AddRow(ISheet sheet, string Name, params double[] Values)
        {
            // An empty sheet gets row 0 whatever LastRowNum reports for it, and any other sheet
            // gets the row after its last one, so rows go below the template's content.
            IRow row = sheet.CreateRow(sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1);
            row.CreateCell(0).SetCellValue(Name);
            for (int i = 0; i < Values.Length; i++)
                row.CreateCell(i + 1).SetCellValue(Values[i]);
        }

        // значения свойств с DisplayName, как в таблице свойств
        private static void AddProperties(ISheet sheet, object Table)
        {
            foreach (PropertyInfo prop in Table.GetType().GetProperties())
            {
                DisplayNameAttribute DN = (DisplayNameAttribute)Attribute.GetCustomAttribute(prop, typeof(DisplayNameAttribute));
                if (DN == null)
                    continue;
                object value = prop.GetValue(Table, null);
                Array array = value as Array;
                if (array == null)
                    AddRow(sheet, DN.DisplayName, Convert.ToDouble(value));
                else if (array.GetType().GetElementType().IsPrimitive)
                {
                    // строка на канал
                    double[] Values = array.Cast<object>().Select(Convert.ToDouble).ToArray();
                    // Flat arrays are cut into chunks of PhaseChannelLen values, one row each, and
                    // the index suffix appears only when the array is longer than one chunk. For
                    // example, 2*PhaseChannelLen+1 values give rows Name[0], Name[1] and Name[2],
                    // the last holding one value. An empty array gives no row.
                    for (int ch = 0; ch * PhaseChannelLen < Values.Length; ch++)
                        AddRow(sheet, Values.Length > PhaseChannelLen ? DN.DisplayName + "[" + ch + "]" : DN.DisplayName,
                            Values.Skip(ch * PhaseChannelLen).Take(PhaseChannelLen).ToArray());
                }
                else
                {
                    // строка на точку: её поля с DisplayName
                    int k = 0;
                    // Each element gives one row holding every public property of the element,
                    // converted to double; its plain fields are not written.
                    foreach (object point in array)
                        AddRow(sheet, DN.DisplayName + "[" + k++ + "]",
                            point.GetType().GetProperties().Select(f => Convert.ToDouble(f.GetValue(point, null))).ToArray());
                }
            }
        }
    }
}
