/*
 * Checks the byte layout that SIEP_Class.Create_SIEP and Create_SIEP_gSbID produce. A message is a
 * 92-byte T_SIEP_hdr followed directly by the data. The header holds the lengths, the command, a
 * checksum and a 32-byte note. The tests deserialize the header back from the bytes and compare
 * its fields.
 */
using System.Linq;
using System.Text;
using SIEP;
using Utilites;
using Xunit;
using static SIEP.SIEP_Class;

namespace UV1.Tests
{
    /// <summary>Job 19: SIEP messages.</summary>
    public class SiepTests
    {
        /// <summary>
        /// Note is a fixed buffer, so it is copied byte by byte in unsafe code; all Note_sz bytes
        /// are kept, trailing NULs included.
        /// </summary>
        private static unsafe string Note(T_SIEP_hdr hdr)
        {
            byte[] note = new byte[SIEP_Const.Note_sz];
            for (int i = 0; i < note.Length; i++) note[i] = hdr.Note[i];
            return Encoding.ASCII.GetString(note);
        }

        [Fact]
        public void Create_SIEP_gives_header_data_and_checksum()
        {
            byte[] message = SIEP_Class.Create_SIEP(T_SIEP_cmd.SIEPcmd_Snd_FS, 3, new byte[] { 7, 8, 9 }, "FS");
            T_SIEP_hdr hdr = message.Deserialize<T_SIEP_hdr>();
            Assert.Equal((uint)SIEP_Const.SIEP_ID, hdr.ID);
            Assert.Equal((uint)SIEP_Const.SIEP_ver, hdr.ver);
            Assert.Equal(92u, hdr.Hdr_len);
            Assert.Equal(3u, hdr.Dat_len);
            // FullLen is Hdr_len plus Dat_len: 92 + 3 = 95, and the array has exactly that length.
            Assert.Equal(95u, hdr.FullLen);
            Assert.Equal(95, message.Length);
            Assert.Equal(T_SIEP_cmd.SIEPcmd_Snd_FS, hdr.cmd);
            Assert.Equal(new byte[] { 7, 8, 9 }, message.Skip(92).Take(3));

            // The same one-byte payload gives a different checksum when the second argument is 0
            // than when it is 1.
            Assert.Equal(0xAAAAu, SIEP_Class.Create_SIEP(T_SIEP_cmd.SIEPcmd_GetStatus, 0, new byte[1], "status")
                .Deserialize<T_SIEP_hdr>().CRC16_Message);
            Assert.Equal(0x5555u, SIEP_Class.Create_SIEP(T_SIEP_cmd.SIEPcmd_GetStatus, 1, new byte[1], "status")
                .Deserialize<T_SIEP_hdr>().CRC16_Message);
        }

        [Fact]
        public void Note_is_written_and_cut_to_its_size()
        {
            Assert.Equal("Firmware".PadRight(32, '\0'),
                Note(SIEP_Class.Create_SIEP(T_SIEP_cmd.SIEPcmd_PutFirmware, 0, new byte[1], "Firmware").Deserialize<T_SIEP_hdr>()));

            // The note is 33 characters long, one past the field, so the "z" must be cut off.
            string longNote = new string('x', 31) + "yz";
            Assert.Equal(longNote.Substring(0, 32),
                Note(SIEP_Class.Create_SIEP(T_SIEP_cmd.SIEPcmd_GetStatus, 0, null, longNote).Deserialize<T_SIEP_hdr>()));

            // Create_SIEP_gSbID writes the note like Create_SIEP and also stores the last argument
            // in Device_ID.
            T_SIEP_hdr byId = SIEP_Class.Create_SIEP_gSbID(T_SIEP_cmd.SIEPcmd_GetStructByID, 0, new byte[1], "Circuit Testing", 0x31565448)
                .Deserialize<T_SIEP_hdr>();
            Assert.Equal("Circuit Testing".PadRight(32, '\0'), Note(byId));
            Assert.Equal(0x31565448u, byId.Device_ID);
        }
    }
}
