using System;
using System.Runtime.InteropServices;
using Utilites;

namespace SIEP
{
    /// <summary>
    /// "SIEP_Создаем сообщение"
    /// </summary>
    public static partial class SIEP_Class
    {
        /// <summary>
        /// Буфер последнего созданного сообщения
        /// </summary>
        public static byte[] mes_buffer;

        /// <summary>
        /// Создаем сообщение в байтах данных
        /// </summary>
        /// <param name="cmd">Команда пакета</param>
        /// <param name="Dat_len">Размер поля данных</param>
        /// <param name="data">Адрес поля данных</param>
        /// <param name="Note">Комментарий</param>
        /// <returns>SIEP сообщение</returns>
        public static unsafe byte[] Create_SIEP(T_SIEP_cmd cmd, UInt32 Dat_len, byte[] data, string Note)
        {
            // Only the low 16 bits come back from GetCRC_AAAA; the upper half of the 32-bit header
            // field stays zero.
            UInt32 CRC16_all;
            T_SIEP_hdr Hdr = new T_SIEP_hdr();
            Hdr.ID = SIEP_Const.SIEP_ID;
            Hdr.ver = SIEP_Const.SIEP_ver;
            Hdr.Dat_len = Dat_len;
            // SizeOf uses the marshalled layout, 92 bytes, and the same number gives the data
            // offset below.
            Hdr.Hdr_len = (UInt32)Marshal.SizeOf(Hdr);
            // Dat_len 1000 gives FullLen 1092.
            Hdr.FullLen = Hdr.Hdr_len + Hdr.Dat_len;
            Hdr.cmd = cmd;

            unsafe
            {
                // Dat_len, not data.Length, sets how many bytes are summed. A null data pins as a
                // null pointer, so only Dat_len 0 works with it; then the sum is the seed 0xAAAA.
                fixed(byte* p = data)   { CRC16_all = GetCRC_AAAA(p, Dat_len);}
            }

            // The sum covers only the data bytes, never the header itself.
            Hdr.CRC16_Message = CRC16_all;
            int len;
            // Note is required to be non-null, since Note.Length is read here.
            if (Note.Length < SIEP_Const.Note_sz) len = Note.Length; else len = SIEP_Const.Note_sz;
            // Note and Reserv are cleared explicitly, then the note's first len characters are
            // copied in byte for byte, so the rest of both fixed arrays goes out as zeros.
            for (int i = 0; i < SIEP_Const.Note_sz; i++) Hdr.Note[i] = 0;
            for (int i = 0; i < SIEP_Const.Reserv_sz; i++) Hdr.Reserv[i] = 0;
            for (int i = 0; i < len; i++) Hdr.Note[i] = (byte)Note[i];
            // Offset of the first data byte: the data follows the 92-byte header directly.
            UInt32 inx_0_dat = (UInt32)(Marshal.SizeOf(typeof(T_SIEP_hdr)));
            // Each call replaces the shared mes_buffer, so a message returned earlier stays valid
            // only until the next call.
            mes_buffer = new byte[Dat_len + inx_0_dat];

            // The header must be fully filled before serialising, because the copy is taken here.
            byte[] siep_hdr = Extensions.Serialize(Hdr);

            for (int i = 0; i < inx_0_dat; i++) mes_buffer[i] = siep_hdr[i];
            // data must hold at least Dat_len bytes or this throws IndexOutOfRangeException.
            for (int i = 0; i < Dat_len; i++) mes_buffer[i + inx_0_dat] = data[i];
            return mes_buffer;
        }

        /// <summary>
        /// Создает SIEP сообщение с идентификатором устройства
        /// </summary>
        /// <param name="cmd">Команда SIEP</param>
        /// <param name="Dat_len">Размер поля данных</param>
        /// <param name="data">Поле данных</param>
        /// <param name="Note">Комментарий</param>
        /// <param name="ID">Идентификатор устройства</param>
        /// <returns>SIEP сообщение</returns>
        public static unsafe byte[] Create_SIEP_gSbID(T_SIEP_cmd cmd, UInt32 Dat_len, byte[] data, string Note, UInt32 ID)
        {
            UInt32 CRC16_all;
            T_SIEP_hdr Hdr = new T_SIEP_hdr();
            Hdr.ID = SIEP_Const.SIEP_ID;
            Hdr.ver = SIEP_Const.SIEP_ver;
            Hdr.Dat_len = Dat_len;
            Hdr.Hdr_len = (UInt32)Marshal.SizeOf(Hdr);
            Hdr.FullLen = Hdr.Hdr_len + Hdr.Dat_len;
            Hdr.cmd = cmd;
            Hdr.Device_ID = ID;
            unsafe
            {
                fixed (byte* p = data) { CRC16_all = GetCRC_AAAA(p, Dat_len); }
            }
            Hdr.CRC16_Message = CRC16_all;
            int len;
            if (Note.Length < SIEP_Const.Note_sz) len = Note.Length; else len = SIEP_Const.Note_sz;
            for (int i = 0; i < SIEP_Const.Note_sz; i++) Hdr.Note[i] = 0;
            for (int i = 0; i < SIEP_Const.Reserv_sz; i++) Hdr.Reserv[i] = 0;
            for (int i = 0; i < len; i++) Hdr.Note[i] = (byte)Note[i];
            UInt32 inx_0_dat = (UInt32)(Marshal.SizeOf(typeof(T_SIEP_hdr)));
            byte[] buffer = new byte[Dat_len + inx_0_dat];
            byte[] siep_hdr = Extensions.Serialize(Hdr);
            for (int i = 0; i < inx_0_dat; i++) buffer[i] = siep_hdr[i];
            for (int i = 0; i < Dat_len; i++) buffer[i + inx_0_dat] = data[i];
            return buffer;
        }

        /// <summary>
        /// Подсчитывает контрольную сумму в пришедшем пакете.
        /// </summary>
        /// <param name="Buf">Буфер с данными</param>
        /// <param name="Len">Длина буфера</param>
        /// <returns>Контрольная сумма с помошью которой записывается в заголовок сообщения</returns>
        public static unsafe UInt16 GetCRC_AAAA(byte* Buf, UInt32 Len)
        {
            // Seed value: an empty buffer returns 0xAAAA.
            UInt32 X = 0xAAAA;

            for (int i = 0; i < Len; i++)
            {
                int tr_Sig;
                // Saves bit 15 so it can come back in as bit 0, making this a 16-bit rotate left
                // by one.
                if ((X & 0x8000) != 0) tr_Sig = 1; else tr_Sig = 0;
                // X stays within 16 bits: for example 0xAAAA rotates to 0x5555.
                X = ((X & 0x7FFF) << 1) + (UInt32)tr_Sig;
                int BufI;
                // Each byte is XORed into the low 8 bits after the rotate; a single 0x00 byte
                // gives 0x5555.
                BufI = (int)Buf[i] & 255;
                X = X ^ (UInt32)(BufI);
            }
            // X never exceeds 0xFFFF, so nothing is lost in this cast.
            return (UInt16)X;
        }


    }
}
