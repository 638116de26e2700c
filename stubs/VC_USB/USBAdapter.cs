// Stand-in for the instrument's USB link (the instrument itself isn't here). The instrument's
// memory is the folder named by the environment variable VC_USB_DEVICE: device.txt (Note,
// Device_ID, FirmWare_ver, Device_Number as key=value lines) and the files that hold its tables.
// Each written request is answered as the instrument would, with a bare SIEP message handed out
// 512 bytes at a time; its CRC16_Message sums the whole message with that field zeroed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using SIEP;
using Utilites;
using static SIEP.SIEP_Class;

namespace VC_USB
{
    public class USBAdapter : IDisposable
    {
        private const int szInBlock = 512;
        private const int szUTLP = 16;

        // команды чтения: файл прибора и команда ответа
        private static readonly Dictionary<T_SIEP_cmd, KeyValuePair<string, T_SIEP_cmd>> Reads =
            new Dictionary<T_SIEP_cmd, KeyValuePair<string, T_SIEP_cmd>>
        {
            { T_SIEP_cmd.SIEPcmd_GetCalibrKoef_V1, new KeyValuePair<string, T_SIEP_cmd>("calibr.bin", T_SIEP_cmd.SIEPcmd_SndCalibrKoef_V1) },
            { T_SIEP_cmd.SIEPcmd_GetScreen_V1, new KeyValuePair<string, T_SIEP_cmd>("screen.bin", T_SIEP_cmd.SIEPcmd_SndScreen_V1) },
            { T_SIEP_cmd.SIEPcmd_Get_FS, new KeyValuePair<string, T_SIEP_cmd>("fs.bin", T_SIEP_cmd.SIEPcmd_Snd_FS) },
            { T_SIEP_cmd.SIEPcmd_Get_FS_Cashe, new KeyValuePair<string, T_SIEP_cmd>("fs_cashe.bin", T_SIEP_cmd.SIEPcmd_Snd_FS_Cashe) },
            { T_SIEP_cmd.SIEPcmd_GetVibrationCor, new KeyValuePair<string, T_SIEP_cmd>("vibcor.bin", T_SIEP_cmd.SIEPcmd_SndVibrationCor) },
        };

        // команды записи: файл прибора
        private static readonly Dictionary<T_SIEP_cmd, string> Writes = new Dictionary<T_SIEP_cmd, string>
        {
            { T_SIEP_cmd.SIEPcmd_SndCalibr, "calibr.bin" },
            { T_SIEP_cmd.SIEPcmd_Snd_FS, "fs.bin" },
            { T_SIEP_cmd.SIEPcmd_Snd_FS_Cashe, "fs_cashe.bin" },
            { T_SIEP_cmd.SIEPcmd_SndVibrationCor, "vibcor.bin" },
            { T_SIEP_cmd.SIEPcmd_PutFirmware, "firmware.sim" },
        };

        private readonly string Dir = Environment.GetEnvironmentVariable("VC_USB_DEVICE");
        private bool disposed;
        private byte[] reply = new byte[0];
        private int replyPos;

        public bool IsOpen
        {
            get { return !disposed && Directory.Exists(Dir); }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
                return;
            byte[] hdrBytes = new byte[Marshal.SizeOf(typeof(T_SIEP_hdr))];
            Array.Copy(buffer, offset + szUTLP, hdrBytes, 0, hdrBytes.Length);
            T_SIEP_hdr Hdr = hdrBytes.Deserialize<T_SIEP_hdr>();
            byte[] data = new byte[Hdr.Dat_len];
            Array.Copy(buffer, offset + szUTLP + hdrBytes.Length, data, 0, data.Length);

            T_SIEP_cmd answer = T_SIEP_cmd.SIEPcmd_SndCmdUnKnown;
            byte[] answerData = new byte[0];
            string file = null;
            if (Hdr.cmd == T_SIEP_cmd.SIEPcmd_GetStatus)
                answer = T_SIEP_cmd.SIEPcmd_SndStatus;
            else if (Hdr.cmd == T_SIEP_cmd.SIEPcmd_GetStructByID)
            {
                file = Encoding.ASCII.GetString(BitConverter.GetBytes(Hdr.Device_ID)) + ".bin";
                answer = T_SIEP_cmd.SIEPcmd_SndStructByID;
            }
            else if (Reads.ContainsKey(Hdr.cmd))
            {
                file = Reads[Hdr.cmd].Key;
                answer = Reads[Hdr.cmd].Value;
            }
            else if (Writes.ContainsKey(Hdr.cmd))
            {
                File.WriteAllBytes(Path.Combine(Dir, Writes[Hdr.cmd]), data);
                answer = T_SIEP_cmd.SIEPcmd_Ok;
            }
            else if (Hdr.cmd == T_SIEP_cmd.SIEPcmd_RwLoader_V1)
            {
                if (data.Length > 0)
                {
                    File.WriteAllBytes(Path.Combine(Dir, "loader.bin"), data);
                    answer = T_SIEP_cmd.SIEPcmd_AnswLoader_V1;
                }
                else
                    answer = T_SIEP_cmd.SIEPcmd_OperError;
            }
            else if (Hdr.cmd == T_SIEP_cmd.SIEPcmd_Archive_DEL)
            {
                string archive = Path.Combine(Dir, "archive");
                if (Directory.Exists(archive))
                    foreach (string f in Directory.GetFiles(archive))
                        File.Delete(f);
                answer = T_SIEP_cmd.SIEPcmd_Ok;
            }

            if (file != null)
            {
                if (File.Exists(Path.Combine(Dir, file)))
                    answerData = File.ReadAllBytes(Path.Combine(Dir, file));
                else
                    answer = T_SIEP_cmd.SIEPcmd_SndCmdUnAvailable;
            }
            Answer(answer, answerData);
        }

        // ответ прибора: заголовок SIEP с данными device.txt, данные, дополнение до 512 байт
        private void Answer(T_SIEP_cmd cmd, byte[] data)
        {
            Dictionary<string, string> device = File.ReadAllLines(Path.Combine(Dir, "device.txt"))
                .Where(l => l.Contains("="))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
            Func<string, UInt32> number = key => device.TryGetValue(key, out string value) ? UInt32.Parse(value) : 0;
            byte[] message = SIEP_Class.Create_SIEP_gSbID(cmd, (UInt32)data.Length, data,
                device.TryGetValue("Note", out string note) ? note : "", number("Device_ID"));
            T_SIEP_hdr Hdr = message.Deserialize<T_SIEP_hdr>();
            Hdr.FirmWare_ver = number("FirmWare_ver");
            Hdr.Device_Number = number("Device_Number");
            // контрольная сумма всего сообщения при нулевом поле CRC16_Message, как её проверяет приём
            Hdr.CRC16_Message = 0;
            Extensions.Serialize(Hdr).CopyTo(message, 0);
            unsafe { fixed (byte* p = message) Hdr.CRC16_Message = GetCRC_AAAA(p, Hdr.FullLen); }
            Extensions.Serialize(Hdr).CopyTo(message, 0);

            reply = new byte[(message.Length + szInBlock - 1) / szInBlock * szInBlock];
            message.CopyTo(reply, 0);
            replyPos = 0;
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            int n = Math.Min(Math.Min(count, szInBlock), reply.Length - replyPos);
            if (n <= 0)
                return 0;
            Array.Copy(reply, replyPos, buffer, offset, n);
            replyPos += n;
            return n;
        }

        public void Dispose()
        {
            disposed = true;
        }
    }
}
