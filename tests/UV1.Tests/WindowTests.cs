/*
 * Drives the main form's other windows through the rig: the device screen picture, the coefficient
 * correction editor, the template and export settings, and the About box. Each test writes the
 * device file that a handler reads, calls the handler and then timer2_Tick, and finds the opened
 * window with Rig.Open. The settings test reloads the saved settings and builds a new MainForm to
 * show that a choice lasts past a restart.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utilites;
using Xunit;
using static SIEP.SIEP_Class;

namespace UV1.Tests
{
    /// <summary>Jobs 5, 6, 16, 17 and 18: the program's other windows and its settings.</summary>
    public class WindowTests
    {
        private static void WriteScreen(Rig rig)
        {
            // A 4 by 2 picture at 16 bits per pixel in RGB565, with the pixels following the
            // 64-byte header.
            T_SIEP_HdrScr hdr = new T_SIEP_HdrScr { HdrScreen_len = 64, W = 4, H = 2, bpp = 16, pixarc = T_SIEP_pixarc.SIEPpa_565 };
            // Pixels are stored row by row, so index 7, the last one, is pixel (3,1).
            ushort[] pixels = { 0xF800, 0x07E0, 0x001F, 0xFFFF, 0, 0, 0, 0x001F };
            File.WriteAllBytes(rig.DevFile("screen.bin"),
                Extensions.Serialize(hdr).Concat(pixels.SelectMany(BitConverter.GetBytes)).ToArray());
        }

        private static void AssertPixels(Image image)
        {
            Bitmap bmp = (Bitmap)image;
            // Red 0xF800 has 5 bits set to 31, and shifting left by 3 gives 248; green 0x07E0 has
            // 6 bits set to 63, and shifting left by 2 gives 252; blue 0x001F also gives 248.
            Assert.Equal(Color.FromArgb(248, 0, 0), bmp.GetPixel(0, 0));
            Assert.Equal(Color.FromArgb(0, 252, 0), bmp.GetPixel(1, 0));
            Assert.Equal(Color.FromArgb(0, 0, 248), bmp.GetPixel(3, 1));
        }

        [Fact]
        public void Screen_image_opens_in_its_own_window()
        {
            using (Rig rig = new Rig())
            {
                WriteScreen(rig);
                rig.Call("button6_Click");
                rig.Call("timer2_Tick");

                DeviceScreen screen = Rig.Open<DeviceScreen>();
                Assert.True(screen.Visible);
                AssertPixels(screen.pictureBox1.Image);
                // Each capture is also saved as a numbered bitmap; the second capture below gets
                // number 1.
                Assert.True(File.Exists(Path.Combine(rig.Exp, "V1_0.bmp")));

                rig.Call("button6_Click");
                rig.Call("timer2_Tick");
                using (Image saved = Image.FromFile(Path.Combine(rig.Exp, "V1_1.bmp")))
                    AssertPixels(saved);
                // Only the dev and exp folders exist under the root, so nothing is written
                // anywhere else.
                Assert.Equal(new[] { "dev", "exp" }, Directory.GetFileSystemEntries(rig.Root).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void Screen_auto_repeat_fills_the_main_window()
        {
            using (Rig rig = new Rig())
            {
                WriteScreen(rig);
                rig.Call("button7_Click");
                // While auto-repeat runs, the button caption turns to "Стоп", and a second click
                // stops the timer.
                Assert.Equal("Стоп", rig.Text("b_im_cyrcle"));

                rig.Call("t_im_cyrcle_Tick");
                rig.Call("timer2_Tick");

                // Repeated captures go to the main window's picture box, and no separate screen
                // window is opened.
                AssertPixels(rig.Get<PictureBox>("pb_dev_image").Image);
                Assert.Null(Rig.Open<DeviceScreen>());
                rig.Call("button7_Click");
                Assert.False(rig.Get<Timer>("t_im_cyrcle").Enabled);
            }
        }

        [Fact]
        public unsafe void Coefficient_correction_is_shown_and_written_back()
        {
            using (Rig rig = new Rig())
            {
                T_SIEP_VibCor vc = new T_SIEP_VibCor { Len = 272, iL = 10, iR = 900, Type = 1, iChannel = 3, Value = 2.5f };
                // Every point gets a distinct value, so a cell in the grid shows which array and
                // index it came from.
                for (int i = 0; i < 32; i++)
                {
                    vc.Points_V[i] = i;
                    vc.Points_In[i] = (ushort)(100 + i);
                    vc.Points_Out[i] = (ushort)(200 + i);
                }
                File.WriteAllBytes(rig.DevFile("vibcor.bin"), Extensions.Serialize(vc));

                rig.Call("button10_Click_1");
                rig.Call("timer2_Tick");
                Manual_Coef_Correction mcc = Rig.Open<Manual_Coef_Correction>();
                Assert.True(mcc.Visible);
                Assert.Equal("3", Rig.Field<Label>(mcc, "l_iChannel").Text);
                Assert.Equal("900", Rig.Field<TextBox>(mcc, "tb_iR").Text);
                DataGridView grid = Rig.Field<DataGridView>(mcc, "dgv_Points");
                Assert.Equal(32, grid.Rows.Count);
                // Column 1 shows Points_In, so row 5 holds 100 + 5 = 105.
                Assert.Equal("105", grid.Rows[5].Cells[1].Value);

                // An unparsable value brings up a dialog, which gets an answer, and the device
                // file must be left byte for byte as it was.
                Rig.Field<TextBox>(mcc, "tb_Value").Text = "abc";
                Rig.AnswerDialog();
                Rig.Field<Button>(mcc, "b_Write").PerformClick();
                Assert.Equal(Extensions.Serialize(vc), File.ReadAllBytes(rig.DevFile("vibcor.bin")));

                Rig.Field<TextBox>(mcc, "tb_Value").Text = 2.5f.ToString();
                // Column 2 edits Points_Out; only index 5 changes, and the other points, the
                // channel and Len come back as they were read.
                grid.Rows[5].Cells[2].Value = "555";
                Rig.Field<Button>(mcc, "b_Write").PerformClick();
                T_SIEP_VibCor written = File.ReadAllBytes(rig.DevFile("vibcor.bin")).Deserialize<T_SIEP_VibCor>();
                Assert.Equal(555, written.Points_Out[5]);
                Assert.Equal(204, written.Points_Out[4]);
                Assert.Equal(3, written.iChannel);
                Assert.Equal(272, written.Len);

                // Closing only hides the editor; the next request shows the same instance again.
                mcc.Close();
                Assert.False(mcc.Visible);
                rig.Call("button10_Click_1");
                rig.Call("timer2_Tick");
                Assert.Same(mcc, Rig.Open<Manual_Coef_Correction>());
                Assert.True(mcc.Visible);
            }
        }

        [Theory]
        [InlineData("путьКШаблонуToolStripMenuItem_Click", "XLS_HarmTable_ToolStripMenuItem", "XLS_HarmTable")]
        [InlineData("выбратьToolStripMenuItem_Click", "XLS_Calibr_Sample_V1_ToolStripMenuItem", "XLS_Calibr_Sample_V1")]
        [InlineData("выбратьToolStripMenuItem_Click_1", "XLS_Calibr_Sample_V4_ToolStripMenuItem", "XLS_Calibr_Sample_V4")]
        [InlineData("Exp_Dir_ToolStripMenuItem_Click", "Exp_Dir_ToolStripMenuItem", "Exp_Dir")]
        public void Chosen_setting_is_shown_and_kept(string handler, string menuItem, string field)
        {
            using (Rig rig = new Rig())
            {
                string chosen = Path.Combine(rig.Root, "template.xls");
                File.WriteAllText(chosen, "");
                // The export folder is chosen with the folder dialog, which is preset to the
                // existing dev folder instead of the template file.
                if (field == "Exp_Dir")
                    rig.Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = chosen = rig.Dev;

                // The queued answer serves whichever dialog the handler opens.
                Rig.AnswerDialog(chosen);
                rig.Call(handler);

                Assert.Equal(chosen, rig.Get<string>(field));
                Assert.Equal(chosen, rig.Get<ToolStripItem>(menuItem).Text);
                // a restart reads the settings back from the user.config files
                object settings = typeof(MainForm).Assembly.GetType("UV1.Properties.Settings").GetProperty("Default").GetValue(null);
                settings.GetType().GetMethod("Reload").Invoke(settings, null);
                // A fresh form must read the saved value back through the reloaded settings.
                using (MainForm restarted = new MainForm())
                    Assert.Equal(chosen, Rig.Field<string>(restarted, field));
            }
        }

        [Fact]
        public void About_shows_the_program_version()
        {
            using (Rig rig = new Rig())
            {
                rig.Call("руководствоПользователяToolStripMenuItem_Click");

                About about = Rig.Open<About>();
                Assert.True(about.Visible);
                // The About box must contain a control whose text equals the main form's title.
                Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == rig.Form.Text);
            }
        }
    }
}
