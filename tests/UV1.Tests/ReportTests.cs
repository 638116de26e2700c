/*
 * Builds device files and .xls templates for the rig, drives the main form's handlers, and reads
 * back the report the form writes into the export folder. Each test writes a zero-filled struct
 * with a few marked values as the device's file. It then points a setting at a one-cell template
 * and runs a request handler followed by timer2_Tick. Report waits until the form's label names
 * the finished file and then opens its first sheet. The assertions look up rows by their name in
 * column A and check the template cell and one marked value per field.
 */
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Utilites;
using Xunit;
using static ViAna1.ViAnas_Class;

namespace UV1.Tests
{
    /// <summary>Jobs 4 and 15: .xls reports of the instrument's tables.</summary>
    public class ReportTests
    {
        /// <summary>
        /// The byte array is the marshalled size of T and holds only zeros, so every field starts
        /// at zero and only the values a test sets can show up non-zero in the report.
        /// </summary>
        private static T Zeroed<T>() where T : struct => new byte[Marshal.SizeOf(typeof(T))].Deserialize<T>();

        /// <summary>
        /// Writes a workbook whose A1 reads "Шаблон"; a report that still holds that cell was built
        /// on this template rather than on a blank workbook.
        /// </summary>
        private static string Template(Rig rig)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            book.CreateSheet("Лист1").CreateRow(0).CreateCell(0).SetCellValue("Шаблон");
            string path = Path.Combine(rig.Root, "template.xls");
            using (FileStream stream = File.Create(path))
                book.Write(stream);
            return path;
        }

        // runs the request and the reply, waits for the report task; the report's first sheet
        private static ISheet Report(Rig rig, string handler, string name)
        {
            rig.Call(handler);
            // The handler only sends the request; timer2_Tick handles the reply and starts the
            // report task.
            rig.Call("timer2_Tick");
            // Blocks until the label shows the export folder plus the file name, which the form
            // sets once the report is written.
            Rig.Pump(() => rig.Text("xls_file_lbl") == rig.Exp + "\\" + name);
            using (FileStream stream = File.OpenRead(Path.Combine(rig.Exp, name)))
                return new HSSFWorkbook(stream).GetSheetAt(0);
        }

        /// <summary>
        /// Row indices run from 0 to LastRowNum, and rows never created come back null and are
        /// skipped; Single throws when no row or more than one row carries the name.
        /// </summary>
        private static IRow Row(ISheet sheet, string name) =>
            Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow)
                .Single(r => r != null && r.GetCell(0).StringCellValue == name);

        [Fact]
        public void Harmonics_table_report_fills_the_template()
        {
            using (Rig rig = new Rig())
            {
                THarmonicasTable ht = Zeroed<THarmonicasTable>();
                ht.HT_Hdr.ID = V1_Const.V1_HarmTable_ID;
                ht.UserNumber = 7;
                // The test expects element 4*3+2, that is 14, in the row named "VectPoint2[4,2]"
                // with its H2.Ph value in column 4.
                ht._VectPoint[4 * 3 + 2].H2.Ph = 1.5f;
                File.WriteAllBytes(rig.DevFile("HTV1.bin"), Extensions.Serialize(ht));
                rig.Set("XLS_HarmTable", Template(rig));

                // The file name carries UserNumber 7 from the table.
                ISheet sheet = Report(rig, "button1_Click", "V1_HT_7.xls");

                Assert.Equal("Шаблон", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(V1_Const.V1_HarmTable_ID, Row(sheet, "ID").GetCell(1).NumericCellValue);
                Assert.Equal(7, Row(sheet, "UserNumber").GetCell(1).NumericCellValue);
                Assert.Equal(1.5, Row(sheet, "VectPoint2[4,2]").GetCell(4).NumericCellValue);
            }
        }

        [Fact]
        public void V1_calibration_is_saved_shown_and_reported()
        {
            using (Rig rig = new Rig(Const.DeviceID_V1))
            {
                TServConst_V1 sc = Zeroed<TServConst_V1>();
                sc._IntSensorSensivity = 2.5f;
                // Element 250+3 should land in row "CD_Phase[1]" at column 4, with column 0
                // holding the name.
                sc._CD_Phase[250 + 3] = 11;
                sc._CD_Ampl[5]._Out = 8192;
                File.WriteAllBytes(rig.DevFile("calibr.bin"), Extensions.Serialize(sc));

                ISheet sheet = Report(rig, "Button_GetCAlibr_Click", "V1_SN17.xls");

                // The raw calibration bytes are also exported unchanged as a .hex file next to the
                // report.
                Assert.Equal(File.ReadAllBytes(rig.DevFile("calibr.bin")), File.ReadAllBytes(Path.Combine(rig.Exp, "V1_SN17.hex")));
                Assert.Equal(2.5f, ((TServConst_V1)rig.Get<PropertyGrid>("ServConstProperty").SelectedObject)._IntSensorSensivity);
                Assert.Equal(2.5, Row(sheet, "IntSensorSensivity").GetCell(1).NumericCellValue);
                Assert.Equal(11, Row(sheet, "CD_Phase[1]").GetCell(4).NumericCellValue);
                Assert.Equal(8192, Row(sheet, "CD_Ampl[5]").GetCell(3).NumericCellValue);
            }
        }

        [Fact]
        public void V4_calibration_is_reported_from_its_template()
        {
            using (Rig rig = new Rig(Const.DeviceID_V4))
            {
                TServConst_V4 sc = Zeroed<TServConst_V4>();
                sc._DevNum = 9;
                sc._AInChCor[2] = 0.5f;
                // The element is changed in a local array, and the array is assigned back so the
                // change reaches sc even if the getter hands out a copy.
                T_CalPoint[,] afc = sc._AFC2;
                afc[3, 4]._AVolt = 2;
                sc._AFC2 = afc;
                File.WriteAllBytes(rig.DevFile("calibr.bin"), Extensions.Serialize(sc));
                rig.Set("XLS_Calibr_Sample_V4", Template(rig));

                ISheet sheet = Report(rig, "Button_GetCAlibr_Click", "V4_SN17.xls");

                Assert.IsType<TServConst_V4>(rig.Get<PropertyGrid>("ServConstProperty").SelectedObject);
                Assert.Equal("Шаблон", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(9, Row(sheet, "DevNum").GetCell(1).NumericCellValue);
                Assert.Equal(0.5, Row(sheet, "AInChCor").GetCell(3).NumericCellValue);
                Assert.Equal(2, Row(sheet, "AFC[79]").GetCell(2).NumericCellValue);
                // The row holds the name cell plus 250 values, so LastCellNum is 251.
                Assert.Equal(250 + 1, Row(sheet, "CD_Phase[" + (V4_Const.V4_Mark - 1) + "]").LastCellNum);
            }
        }
    }
}
