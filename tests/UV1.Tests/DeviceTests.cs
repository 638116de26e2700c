/*
 * xUnit tests that drive MainForm through Rig. Each test sets up a device folder, calls form
 * handlers and timer ticks by name, and then checks labels, form fields and files. Requests go to
 * the USBAdapter, which answers from the files in that folder, and a timer2 tick then handles the
 * reply. Tests that raise a file dialog or a confirmation answer it in advance with
 * Rig.AnswerDialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SIEP;
using Utilites;
using Xunit;
using static SIEP.SIEP_Class;

namespace UV1.Tests
{
    /// <summary>Jobs 1-3 and 7-14: exchanges with the instrument stand-in through MainForm.</summary>
    public class DeviceTests
    {
        [Fact]
        public void Connection_label_follows_the_device()
        {
            using (Rig rig = new Rig())
            {
                // The adapter counts as open only while the device folder exists, so deleting the
                // folder must set the status to disconnected and hide the device name.
                rig.Call("timer1_Tick");
                Assert.Equal("подключен", rig.Text("usb_status_lbl"));

                Directory.Delete(rig.Dev, true);
                rig.Call("timer1_Tick");
                Assert.Equal("отключен", rig.Text("usb_status_lbl"));
                Assert.False(rig.Get<Label>("DeviceName_lbl").Visible);
            }
        }

        [Theory]
        [InlineData(200, "ViAna-1")]
        [InlineData(240, "ViAna-4")]
        public void Status_polling_shows_the_device(int deviceId, string name)
        {
            // Each device ID must map to its own device name. The firmware version and device
            // number 17 come back in the status reply header, where the adapter copies them from
            // device.txt.
            using (Rig rig = new Rig(deviceId, 360))
            {
                rig.Get<CheckBox>("DoTalk_cb").Checked = true;
                rig.Call("Talking_Tick");
                rig.Call("timer2_Tick");

                Assert.Equal(name, rig.Text("DeviceName_lbl"));
                Assert.Equal("1", rig.Text("Protocol_lbl"));
                Assert.Equal("360", rig.Text("l_FW_ver"));
                Assert.Equal("17", rig.Text("l_Dev_Num"));
                Assert.Equal("-", rig.Text("devstate_lbl"));
            }
        }

        [Fact]
        public void Older_V1_firmware_is_replaced_by_the_embedded_image()
        {
            using (Rig rig = new Rig(200, 340))
            {
                // The path climbs five folders from the test output folder up to the source tree.
                string placeholder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    "..", "..", "..", "..", "..", "src", "UV1", "Resources", "ViAna-1_v349.sim");
                Assert.Equal(349, rig.Get<int>("emb_FW_ver"));
                Assert.Equal(File.ReadAllBytes(placeholder), rig.Get<byte[]>("emb_FW_byte"));

                // Firmware 340 is older than the embedded 349, so polling offers the update. The
                // dialog answered in advance accepts it, and the embedded image must end up in
                // firmware.sim.
                rig.Get<CheckBox>("DoTalk_cb").Checked = true;
                rig.Call("Talking_Tick");
                Rig.AnswerDialog();
                rig.Call("timer2_Tick");

                Assert.Equal(File.ReadAllBytes(placeholder), File.ReadAllBytes(rig.DevFile("firmware.sim")));
            }
        }

        [Theory]
        [InlineData("button8_Click", "fs.bin")]
        [InlineData("button9_Click", "fs_cashe.bin")]
        public void File_system_is_read_into_the_export_folder(string handler, string deviceFile)
        {
            using (Rig rig = new Rig())
            {
                // 1300 bytes make the reply longer than one 512-byte block, so the blocks must be
                // joined before the file is saved; the export name carries device number 17.
                byte[] content = Enumerable.Range(0, 1300).Select(i => (byte)(i * 7)).ToArray();
                File.WriteAllBytes(rig.DevFile(deviceFile), content);

                rig.Call(handler);
                rig.Call("timer2_Tick");

                Assert.Equal(content, File.ReadAllBytes(Path.Combine(rig.Exp, "V1_SN17.hex")));
            }
        }

        [Theory]
        [InlineData("button3_Click", "calibr.bin")]
        [InlineData("button11_Click", "fs.bin")]
        [InlineData("button10_Click", "fs_cashe.bin")]
        [InlineData("button5_Click", "firmware.sim")]
        public void Chosen_file_is_written_to_the_device(string handler, string deviceFile)
        {
            using (Rig rig = new Rig())
            {
                string chosen = Path.Combine(rig.Root, "chosen" + Path.GetExtension(deviceFile));
                // 700 bytes, also more than one block, whose values wrap after 255.
                byte[] content = Enumerable.Range(0, 700).Select(i => (byte)i).ToArray();
                File.WriteAllBytes(chosen, content);

                Rig.AnswerDialog(chosen);
                rig.Call(handler);

                Assert.Equal(content, File.ReadAllBytes(rig.DevFile(deviceFile)));
                Assert.Equal(chosen, rig.Text("label5"));
            }
        }

        [Theory]
        [InlineData(3, "выполнено")]
        [InlineData(0, "ошибка")]
        public void Bootloader_answer_is_shown(int size, string status)
        {
            using (Rig rig = new Rig())
            {
                string loader = Path.Combine(rig.Root, "loader.bin");
                // The adapter answers a non-empty loader with the loader answer and an empty one
                // with an operation error; the form must show these as done and as error.
                File.WriteAllBytes(loader, new byte[size]);

                Rig.AnswerDialog(loader);
                rig.Call("button2_Click");
                rig.Call("timer2_Tick");

                Assert.Equal(status, rig.Text("label8"));
            }
        }

        // a reply whose SIEP ID is wrong, or whose Dat_len runs past what was received
        [Theory]
        [InlineData(1u, 0u)]
        [InlineData((uint)SIEP_Const.SIEP_ID, 600u)]
        public void Reply_that_is_not_whole_SIEP_is_dropped(uint id, uint datLen)
        {
            using (Rig rig = new Rig())
            {
                T_SIEP_hdr hdr = SIEP_Class.Create_SIEP(T_SIEP_cmd.SIEPcmd_SndStatus, 0, new byte[1], "status").Deserialize<T_SIEP_hdr>();
                // The reply goes straight into USB_message with the state set to received, without
                // the adapter. The first case has a wrong ID; the second has a Dat_len of 600 in a
                // 512-byte buffer.
                hdr.ID = id;
                hdr.Dat_len = datLen;
                byte[] reply = new byte[512];
                Extensions.Serialize(hdr).CopyTo(reply, 0);
                rig.Set("USB_message", reply);
                rig.Set("URec_state", MainForm.T_USB_Rec_state.URS_Recieved);

                rig.Call("timer2_Tick");

                Assert.Contains("Ошибка приема протокола UTLP", rig.Text("textBox1"));
                Assert.Equal(MainForm.T_USB_Rec_state.URS_Idle, rig.Get<MainForm.T_USB_Rec_state>("URec_state"));
                // The firmware label stays unknown because the reply was never handled.
                Assert.Equal("неизвестна", rig.Text("l_FW_ver"));
            }
        }

        // a reply with one data byte changed on the cable fails its checksum and is not saved
        [Fact]
        public void Reply_changed_on_the_way_is_dropped()
        {
            using (Rig rig = new Rig())
            {
                File.WriteAllBytes(rig.DevFile("fs.bin"), new byte[600]);
                // The 16 leading bytes fill the place that the adapter skips before reading the
                // SIEP header.
                byte[] request = new byte[16].Concat(SIEP_Class.Create_SIEP(T_SIEP_cmd.SIEPcmd_Get_FS, 0, new byte[1], "FS")).ToArray();
                VC_USB.USBAdapter adapter = new VC_USB.USBAdapter();
                adapter.Write(request, 0, request.Length);
                ((byte[])typeof(VC_USB.USBAdapter).GetField("reply", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(adapter))[92 + 550] = 1;

                // One byte of the adapter's stored reply was changed after its CRC was computed,
                // so ReadThreadProc gets a message whose checksum fails, and the file must not be
                // saved.
                rig.Call("ReadThreadProc", adapter);
                rig.Call("timer2_Tick");

                Assert.False(File.Exists(Path.Combine(rig.Exp, "V1_SN17.hex")));
            }
        }

        [Fact]
        public void Delete_measurements_empties_the_archive()
        {
            using (Rig rig = new Rig())
            {
                Directory.CreateDirectory(rig.DevFile("archive"));
                File.WriteAllText(Path.Combine(rig.DevFile("archive"), "m1.dat"), "1");

                // On the delete command the adapter removes every file in the archive folder.
                rig.Call("button7_Click_1");

                Assert.Empty(Directory.GetFiles(rig.DevFile("archive")));
            }
        }
    }
}
