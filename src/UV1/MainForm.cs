/*
 * Drives a ViAna-1 or ViAna-4 device over USB from a WinForms window. Button, menu and timer
 * handlers build SIEP command packets, and UTLP_snd wraps each one in a 16-byte transport header
 * padded to whole 512-byte blocks, writes it and then reads the reply in the same call through
 * ReadThreadProc. ReadThreadProc reassembles the blocks into USB_message, checks the CRC and sets
 * URec_state to URS_Recieved. timer2_Tick later sees that state, parses the SIEP header and
 * payload and acts on the command: it saves files, decodes screen images, fills calibration
 * structures or updates the status labels. The receive fields (ID, USB_pck_sz, USB_received,
 * USB_message, UTLPH_rcv, SIEP_rcv, URec_state) are shared by these methods, so timer2_Tick must
 * consume a reply before the next send overwrites them; Excel reports run on background tasks that
 * post their progress back through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Timers;

using System.Threading.Tasks;

using static ViAna1.ViAnas_Class;

using Utilites;
using System.Diagnostics;
using System.Security.Cryptography;
using SIEP;
using UV1.Properties;
using System.Drawing.Printing;

namespace UV1
{
	public partial class MainForm : Form
    {
        //USB_transport
        private int     ID;
        /// <summary>
        /// Set from each processed SIEP header in timer2_Tick; it selects the V1 or V4 file
        /// prefixes, structure types and label text.
        /// </summary>
        private UInt32  Device_ID;




        /// <summary>
        /// Four 4-byte fields, so Marshal.SizeOf gives 16. The layout matches bytes 0..15 that
        /// UTLP_snd writes and ReadThreadProc reads little-endian: identifier, total padded packet
        /// size, payload size, then checksum.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct T_USB_TransportLevelHeader
        {
            public UInt32 UTL_ID;
            /// <summary>
            /// Whole packet size, including the header and the padding; as UTLP_snd sends it, this
            /// is always a multiple of 512.
            /// </summary>
            public Int32 UTL_size;
            /// <summary>
            /// Payload bytes only. The CRC covers just these bytes, and they are what gets moved to
            /// the front of USB_message on success.
            /// </summary>
            public Int32 UTL_data_size;
            public UInt32 CRC16;
        }
        /// <summary>
        /// Header of the UTLP packet being received; its payload size and CRC are used when the
        /// last block arrives.
        /// </summary>
        private T_USB_TransportLevelHeader UTLPH_rcv;
        /// <summary>
        /// SIEP header taken from the first block of a bare SIEP packet; its FullLen and
        /// CRC16_Message drive completion and checking. It is only updated for SIEP-framed packets,
        /// so during a UTLP packet it still holds the previous SIEP header.
        /// </summary>
        private SIEP_Class.T_SIEP_hdr SIEP_rcv;
        /// <summary>
        /// Handshake between ReadThreadProc, which sets Recieving and then Recieved or Idle, and
        /// timer2_Tick, which handles Recieved and returns the state to Idle.
        /// </summary>
        public enum T_USB_Rec_state : byte
        {
            URS_Idle = 0,
            URS_Recieving = 1,
            URS_Recieved = 2
        }
        private static class USB_Const
        {
            /// <summary>
            /// Every USB read and every sent packet is handled in whole blocks of this size.
            /// </summary>
            public const int szInBlock = 512;
            public const int UTLP_ID = 0x504C5455;// "UTLP"
            public const int SIEP_ID = 0x50454953;// "SIEP"

            public const int UTLP_DataOffset = 0x0c;// смещение данных в пакете
        }
        /// <summary>
        /// Count of bytes of the current packet copied into USB_message so far.
        /// </summary>
        private int             USB_received;
        /// <summary>
        /// Expected total size of the packet being received; 0 means the next block read is treated
        /// as the start of a new packet.
        /// </summary>
        private int             USB_pck_sz;
        /// <summary>
        /// Copy of the last packet size, kept for the "received" log line because USB_pck_sz is
        /// reset to 0 when a packet completes.
        /// </summary>
        private int             USB_pck_sz_lst;

        /// <summary>
        /// Set after a bootloader write; loader-answer and operation-error replies update label8
        /// only while it is true.
        /// </summary>
        bool    AnswearWait     = false;
        /// <summary>
        /// Held at 1 while a screen or file-system request runs; Talking_Tick only sends a status
        /// poll when it is 0.
        /// </summary>
        int     cmdStatus_wait  = 0;

        private T_USB_Rec_state URec_state;
        /// <summary>
        /// Reassembly buffer for the incoming packet. After a good UTLP packet its payload is moved
        /// to offset 0, so timer2_Tick always finds a SIEP header at the start.
        /// </summary>
        private byte[]          USB_message;
        private OpenFileDialog  dialog_mSoft;
        private OpenFileDialog  dialog_Loader;
        private OpenFileDialog  dialog_Calibr;
        /// <summary>
        /// Starts at 1 and is set back to 1 on disconnect; timer1_Tick shows "connected" only while
        /// it is 1.
        /// </summary>
        private UInt16 StartRequest;

        /// <summary>
        /// Path of the last file sent, shown in label5 after the send.
        /// </summary>
        private string  cur_file;
        /// <summary>
        /// Base name for exported files. It is the prefix V1_ or V4_ plus the cleaned SIEP note, or
        /// V1_HT_/V4_HT_ plus the table's user number for harmonic tables; the report tasks read it
        /// later.
        /// </summary>
        private string gEFileName;
        private byte[]  cur_data;
        private int     cur_size;

        /// <summary>
        /// Template paths loaded from the settings, shown as menu item text and rewritten when the
        /// user picks a new file.
        /// </summary>
        private string XLS_HarmTable;
        private string XLS_Calibr_Sample_V1;
        private string XLS_Calibr_Sample_V4;

        /// <summary>
        /// Export folder; every saved .hex and .bmp path is built on it.
        /// </summary>
        private string Exp_Dir;
        //Структура иобменная 

        private TServConst_V1 vSC_V1;
        /// <summary>
        /// Calibration constants decoded from the device reply; Device_ID decides which one is
        /// filled and shown in the grid.
        /// </summary>
        private TServConst_V4 vSC_V4;


        /// <summary>
        /// Harmonic table from the last SndStructByID reply, read by EHarmTable_ViAna1 on its task.
        /// </summary>
        private THarmonicasTable vHT;

        private System.Threading.Thread thread;


        // преобразует массив типа  шорт  в Битмап 
        private Bitmap Get_BitMAP_FromShortArray(SIEP.SIEP_Class.T_SIEP_pixarc pixarc,int W,int H, ushort[] uS_Array)
        {
            // Decodes a row-major W×H array of 16-bit pixels into a Bitmap. Only SIEPpa_565 is
            // mapped to a pixel format; any other value is treated as an undefined format and goes
            // to the else branch.
            System.Drawing.Imaging.PixelFormat psF = System.Drawing.Imaging.PixelFormat.Format16bppRgb565;

            switch(pixarc)
            {
                case SIEP_Class.T_SIEP_pixarc.SIEPpa_565:
                    psF = System.Drawing.Imaging.PixelFormat.Format16bppRgb565;
                    break;

                default: psF = System.Drawing.Imaging.PixelFormat.Undefined;break;
            }

            if (psF != System.Drawing.Imaging.PixelFormat.Undefined)
            {
                Bitmap bmp = new Bitmap(W, H);

                for (int i = 0; i < H; i++)
                {
                    for (int j = 0; j < W; j++)
                    {
                        Color setPx;

                        if (pixarc == SIEP_Class.T_SIEP_pixarc.SIEPpa_565)
                        {
                            // Pixels are stored row by row, so pixel (column j, row i) sits at
                            // index j + i*W; with W=480 the pixel in row 2, column 5 is index 965.
                            int curInd = j + (i * W);
                            ushort px = uS_Array[curInd];
                            // RGB565 splits the word into 5 red, 6 green and 5 blue bits;
                            // px=0xF800 gives R5=31, G6=0, B5=0.
                            byte R5 = (byte)((px >> 11) & 0x1F);
                            byte G6 = (byte)((px >> 5) & 0x3F);
                            byte B5 = (byte)((px) & 0x1F);

                            // Shifting left scales each channel to 8 bits without filling the low
                            // bits, so 31 becomes 248 and a full green of 63 becomes 252; pure
                            // white comes out as (248,252,248).
                            byte R8 = (byte)(R5 << 3);
                            byte G8 = (byte)(G6 << 2);
                            byte B8 = (byte)(B5 << 3);

                            setPx = Color.FromArgb(R8, G8, B8);
                        }
                        else
                        {
                            setPx = Color.Blue;
                        }

                        // SetPixel is called once per pixel, so a 480×272 frame takes 130560 calls
                        // on the UI thread.
                        bmp.SetPixel(j, i, setPx);

                    }
                }


                return bmp;
            }
            else
            {
                Bitmap bmp = new Bitmap(0, 0, psF);

                return bmp;
            }
            
            
        }


        /// <summary>
        /// Accepts a note byte when it is an ASCII digit (0x30–0x39), an ASCII upper- or lower-case
        /// letter, or any byte from 0xC0 to 0xFF. timer2_Tick replaces every other nonzero byte
        /// with a space before the note becomes part of a file name.
        /// </summary>
        private bool IsSymbolOk(byte b)
        {
            if ((b >= 0x30) && (b <= 0x39)) return true;
            else if ((b >= 0x41) && (b <= 0x5A)) return true;
            else if ((b >= 0x61) && (b <= 0x7A)) return true;
            else if ((b >= 0xC0) && (b <= 0xFF)) return true;
            else return false;
        }

        // индекс канала прибора V4 по номеру канала и параметра
        private int Get_iCh_V4(int iCh, int iParam)
        {
            // Maps channel 0–3 and parameter 0–2 to a flat index 0–11 grouped by parameter;
            // channel 2, parameter 1 gives 2 + 1*4 = 6. Out-of-range input returns 0, which is
            // also the index of channel 0, parameter 0.
            if ((iCh >= 0) && (iCh <= 3) && (iParam >= 0) && (iParam <= 2))
                return iCh + (iParam * 4);
            return 0;
        }

        /// <summary>
        /// Returns the bytes of the first manifest resource whose full name contains resourceName,
        /// so a short name matches whatever namespace prefix the full name carries. Returns null
        /// when no name matches.
        /// </summary>
        private static byte[] ExtractResource(string resourceName)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string[] names = assembly.GetManifestResourceNames();
            // If several resource names contain the text, FirstOrDefault takes the first in the
            // order GetManifestResourceNames returns them.
            string fullName = names.FirstOrDefault(n => n.Contains(resourceName));

            if (string.IsNullOrEmpty(fullName))
                return null;

            using (Stream stream = assembly.GetManifestResourceStream(fullName))
            using (MemoryStream ms = new MemoryStream())
            {
                // The stream exists here because fullName came from this same assembly's resource
                // list.
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Created on the first vibration-correction reply and reused afterwards; it is given
        /// UTLP_snd so it can send packets itself.
        /// </summary>
        private Manual_Coef_Correction MCC_Form=null;
        public MainForm()
        {
            InitializeComponent();


            // The embedded firmware is loaded once at startup. If no resource matches, emb_FW_byte
            // stays null, and accepting the update prompt then sends nothing.
            emb_FW_byte = ExtractResource(emb_FW_Name);
            l_FW_V1.Text = emb_FW_Name;

            // Takes three characters starting at index 9 of the resource name, so
            // "ViAna-1_v349.sim" yields "349" and emb_FW_ver becomes 349. If those characters are
            // not a number, the empty catch leaves emb_FW_ver at -1, which turns off the
            // firmware-update prompt in timer2_Tick.
            String sVer = emb_FW_Name.Substring(9, 3);
            try { emb_FW_ver = Convert.ToInt32(sVer); } catch (Exception) { };


            dialog_mSoft    = new OpenFileDialog();
            dialog_Loader   = new OpenFileDialog();
            dialog_Calibr = new OpenFileDialog();

            // Restores the template paths and the export folder from user settings and shows each
            // path as the text of its menu item.
            XLS_HarmTable = Properties.Settings.Default.XLS_HarmTable;
            XLS_HarmTable_ToolStripMenuItem.Text = XLS_HarmTable;

            XLS_Calibr_Sample_V1 = Properties.Settings.Default.XLS_Calibr_Sample_V1;
            XLS_Calibr_Sample_V1_ToolStripMenuItem.Text = XLS_Calibr_Sample_V1;

            XLS_Calibr_Sample_V4 = Properties.Settings.Default.XLS_Calibr_Sample_V4;
            XLS_Calibr_Sample_V4_ToolStripMenuItem.Text = XLS_Calibr_Sample_V4;
           

            Exp_Dir = Properties.Settings.Default.Exp_Dir;
            Exp_Dir_ToolStripMenuItem.Text = Exp_Dir;

            // The dialogs open on the firmware and loader files chosen last time, which
            // button5_Click and button2_Click save.
            dialog_mSoft.FileName = Settings.Default.lFW_Dir;
            dialog_Loader.FileName = Settings.Default.lLoader_Dir;

            cur_file = "";


            cmdStatus_wait = 0;
            UTLPH_rcv.UTL_ID = 0;
            UTLPH_rcv.UTL_size = 0;
            UTLPH_rcv.CRC16 = 0;

            USB_pck_sz      = 0;
            // One-byte placeholder, so USB_message is not null before the first packet arrives.
            USB_message     = new byte[1];
            StartRequest    = 1;


            // Builds a zero-filled buffer as large as the bigger calibration structure and pins it
            // so its address stays fixed. It is then marshaled into vSC_V1, vSC_V4 and vHT, which
            // gives all three zero-initialized starting values; the handle is freed right after.
            byte[] rawsData = new byte[Math.Max(Marshal.SizeOf(typeof(TServConst_V1)), Marshal.SizeOf(typeof(TServConst_V4)))];
            GCHandle handleS = GCHandle.Alloc(rawsData, GCHandleType.Pinned);

            vSC_V1 = (TServConst_V1)Marshal.PtrToStructure(
                         handleS.AddrOfPinnedObject(),
                         typeof(TServConst_V1));

            vSC_V4 = (TServConst_V4)Marshal.PtrToStructure(
             handleS.AddrOfPinnedObject(),
             typeof(TServConst_V4));

            vHT = (THarmonicasTable)Marshal.PtrToStructure(
             handleS.AddrOfPinnedObject(),
             typeof(THarmonicasTable));

            handleS.Free();


            // The array fields of the marshaled structures are allocated explicitly. Each flat
            // array holds the product of the two dimensions: 3×33 = 99 entries for V1 and 12×33 =
            // 396 for V4.
            vSC_V1._CD_Ampl2 = new T_TransCh[3, 33];
            vSC_V1._CD_Ampl = new T_TransCh[99];

            vSC_V4._CD_Ampl2 = new T_TransCh[12, 33];
            vSC_V4._CD_Ampl = new T_TransCh[396];



            /////массив свойств структуры 
            ServConstProperty.SelectedObject = vSC_V1;   // связали GUI - структура присвоили ту что заиспользовать 


           
           // Unless a file named admin.ignore exists in the current working directory, the
           // calibration tab is removed and both file-system write buttons are disabled.
           if (!File.Exists("admin.ignore"))
            {
               Tabs.TabPages.Remove(tabPage4);
                b_write_fs.Enabled = b_write_fs_cashe.Enabled = false;
           }


        }


        /// <summary>
        /// Runs on the caller's thread. It loops reading 512-byte blocks until a whole packet is
        /// assembled and checked, a read comes back short, or a header fails its checks; after a
        /// completed packet it disposes the adapter.
        /// </summary>
        private void ReadThreadProc(VC_USB.USBAdapter adapter)
        {
            byte[] LoadBuff = new byte[USB_Const.szInBlock];
            UInt16 CRC16;
            if(adapter!=null)
            while (adapter.IsOpen)
            {
                // Anything other than a full block ends the loop below: the adapter is disposed
                // and the method returns without changing the receive state.
                int numBytesRead = adapter.Read(LoadBuff, 0, USB_Const.szInBlock);

                if (numBytesRead == USB_Const.szInBlock)
                {
                    // With no packet in progress, the block is a start block, and its first four
                    // bytes, read little-endian, select the framing.
                    if (USB_pck_sz == 0)
                    {
                        ID = LoadBuff[0]
                             | (LoadBuff[1] << 8)
                             | (LoadBuff[2] << 16)
                             | (LoadBuff[3] << 24);
                        // Any other ID leaves USB_pck_sz at 0, so the block is discarded and the
                        // next block is again tried as a start block.
                        if (ID == USB_Const.UTLP_ID)
                        {
                            USB_received = 0;

                            UTLPH_rcv.UTL_ID = LoadBuff[0]
                                | ((UInt32)LoadBuff[1] << 8)
                                | ((UInt32)LoadBuff[2] << 16)
                                | ((UInt32)LoadBuff[3] << 24);

                            UTLPH_rcv.UTL_size = LoadBuff[4]
                                | (LoadBuff[5] << 8)
                                | (LoadBuff[6] << 16)
                                | (LoadBuff[7] << 24);
                            UTLPH_rcv.UTL_data_size = LoadBuff[8]
                                | (LoadBuff[9] << 8)
                                | (LoadBuff[10] << 16)
                                | (LoadBuff[11] << 24);
                            UTLPH_rcv.CRC16 = LoadBuff[12]
                                | ((UInt32)LoadBuff[13] << 8)
                                | ((UInt32)LoadBuff[14] << 16)
                                | ((UInt32)LoadBuff[15] << 24);

                            // The declared packet must be at least one block long, and the payload
                            // must fit after the 16-byte header; UTL_size=512 allows UTL_data_size
                            // up to 496. A failing header is logged and the state set to Idle.
                            int szTrHdr = Marshal.SizeOf(typeof(T_USB_TransportLevelHeader));
                            if ((UTLPH_rcv.UTL_size < USB_Const.szInBlock) ||
                                (UTLPH_rcv.UTL_data_size < 0) ||
                                (UTLPH_rcv.UTL_data_size > UTLPH_rcv.UTL_size - szTrHdr))
                            {
                                textBox1.AppendText("Ошибка приема протокола UTLP\n");
                                textBox1.Refresh();

                                URec_state = T_USB_Rec_state.URS_Idle;
                                return;
                            }

                            // The buffer is sized to the declared total, so continuation blocks
                            // fill it up to exactly UTL_size bytes.
                            USB_message = new byte[UTLPH_rcv.UTL_size];
                            LoadBuff.CopyTo(USB_message, 0);

                            URec_state = T_USB_Rec_state.URS_Recieving;
                            USB_pck_sz = UTLPH_rcv.UTL_size;
                            USB_received += LoadBuff.Length;

                            USB_pck_sz_lst = USB_pck_sz;
                        }
                        else if (ID == USB_Const.SIEP_ID)
                        {
                            // With bare SIEP framing, the SIEP header is decoded straight from the
                            // block and its own ID is checked again. The header is kept in
                            // SIEP_rcv for the CRC step.
                            uint  szSieph = (uint)Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr));    
                            byte[] BuffSieph = new byte[szSieph];

                            for (int i = 0; i < szSieph; i++) BuffSieph[i] = LoadBuff[i];

                            SIEP_Class.T_SIEP_hdr X_Sieph = BuffSieph.Deserialize<SIEP_Class.T_SIEP_hdr>();

                            if (X_Sieph.ID != (uint)USB_Const.SIEP_ID)
                            {
                                textBox1.AppendText("Ошибка приема протокола SIEP\n");
                                textBox1.Refresh();

                                URec_state = T_USB_Rec_state.URS_Idle;
                                return;
                            }
                            else
                            {
                                SIEP_rcv = X_Sieph;
                            }

                            // FullLen must cover at least the header and fit in an int, because it
                            // is cast to int for USB_pck_sz below.
                            if ((X_Sieph.FullLen < szSieph) || (X_Sieph.FullLen > int.MaxValue))
                            {
                                textBox1.AppendText("Ошибка приема протокола SIEP\n");
                                textBox1.Refresh();

                                URec_state = T_USB_Rec_state.URS_Idle;
                                return;
                            }

                            USB_received = 0;

                            // The buffer is never smaller than one block, so the first 512 bytes
                            // can always be copied in. With FullLen=100, USB_message is 512 bytes,
                            // and the packet completes on this same block because 100 - 512 <= 0.
                            if (X_Sieph.FullLen > LoadBuff.Length)
                                USB_message = new byte[X_Sieph.FullLen];
                            else
                                USB_message = new byte[LoadBuff.Length];

                            LoadBuff.CopyTo(USB_message, 0);

                            URec_state = T_USB_Rec_state.URS_Recieving;
                            USB_pck_sz = (int)X_Sieph.FullLen;
                            USB_received += LoadBuff.Length;

                            USB_pck_sz_lst = USB_pck_sz;
                        }
                        else 
                            USB_pck_sz = 0;
                    }
                    else
                    {
                        // A continuation block is copied whole while more than one block of room
                        // remains; otherwise only the bytes still missing are copied. For a
                        // 1200-byte buffer with 512 received, the next block copies 512 (1200 −
                        // 1024 = 176 > 0), and the one after copies the last 176, reaching 1200.
                        if (USB_message.Length > USB_received)
                        {
                            int szCopy;
                            if ((USB_message.Length - (USB_received + USB_Const.szInBlock))>0)
                            {
                                szCopy = USB_Const.szInBlock;
                                LoadBuff.CopyTo(USB_message, USB_received);
                            }
                            else
                            {
                                szCopy = USB_message.Length - USB_received;
                                for(int i=0;i<szCopy;i++)
                                    USB_message[USB_received + i] = LoadBuff[i];
                            }
                            USB_received += szCopy;
                        }
                    }

                    // The packet is complete once the received count reaches the expected size;
                    // any bytes in the last block beyond that size are not copied.
                    if (USB_pck_sz != 0)
                        if (USB_pck_sz - USB_received <= 0)
                        {
                            int szTrHd =
                                Marshal.SizeOf(typeof(T_USB_TransportLevelHeader));
                            int szData=
                                UTLPH_rcv.UTL_data_size;
                            UInt32 crc16 = UTLPH_rcv.CRC16;

                            byte[] tmp_buf = null;

                            switch (ID)
                            {
                                // UTLP: copies only the payload after the 16-byte header. The CRC
                                // below runs over those UTL_data_size bytes and is compared with
                                // the header's CRC16.
                                case USB_Const.UTLP_ID:
                                    tmp_buf = new byte[szData + szTrHd];

                                    for (int i = 0; i < szData; i++)
                                        tmp_buf[i] = USB_message[szTrHd + i];
                                    break;
                                // SIEP: there is no transport header, so all FullLen bytes are
                                // checked against CRC16_Message from the SIEP header.
                                case USB_Const.SIEP_ID:
                                    szTrHd = 0x00;
                                    szData = (int)SIEP_rcv.FullLen;
                                    

                                    
                                    tmp_buf = new byte[szData + szTrHd];
                                    
                                    crc16 = SIEP_rcv.CRC16_Message;

                                    for (int i = 0; i < szData; i++)
                                        tmp_buf[i] = USB_message[szTrHd + i];
                                    break;
                            }

                            unsafe
                            {
                                if (tmp_buf != null)

                                    fixed (byte* pointfB = tmp_buf)
                                    {
                                        // For SIEP framing, the four bytes from offset 24 (0x0c +
                                        // 0x0c) of the copy are zeroed before the CRC runs, so the
                                        // sum does not depend on what the packet carries there.
                                        // USB_message itself is left unchanged.
                                        if (szTrHd == 0x00)
                                        {
                                            int crc_start_ind = 0x0c + 0x0c;
                                            pointfB[crc_start_ind] = 0;
                                            pointfB[crc_start_ind + 1] = 0;
                                            pointfB[crc_start_ind + 2] = 0;
                                            pointfB[crc_start_ind + 3] = 0;
                                        }

                                        // GetCRC_AAAA takes a raw pointer, which is why the fixed
                                        // block pins tmp_buf while it runs.
                                        CRC16 = SIEP_Class.GetCRC_AAAA(pointfB,(uint)szData) ;
                                        if (CRC16 == crc16)
                                        {
                                            URec_state = T_USB_Rec_state.URS_Recieved;

                                            // After a good UTLP packet, the payload is shifted
                                            // down over the header, so USB_message starts with the
                                            // SIEP header that timer2_Tick expects.
                                            if (szTrHd != 0)
                                            {
                                                for (int i = 0; i < UTLPH_rcv.UTL_data_size; i++)
                                                    USB_message[i] = USB_message[szTrHd + i];
                                            }
                                            System.Diagnostics.Debug.Print("Packet: size=" + szData.ToString() + " CRC(calc):" + crc16.ToString() + " CRC(pack):"
                                                + CRC16.ToString() + " it's OK");
                                        }
                                        else
                                        {
                                             // On a CRC mismatch the packet is dropped, except for
                                             // a screen reply, which is still passed on to
                                             // timer2_Tick. That test reads SIEP_rcv.cmd, the
                                             // header stored from the last bare SIEP packet.
                                             URec_state = T_USB_Rec_state.URS_Idle;
                                           System.Diagnostics.Debug.Print("Packet: size=" + szData.ToString() + " CRC(calc):" + crc16.ToString() + " CRC(pack):"
                                                + CRC16.ToString() + " it's Fail");

                                            if (SIEP_rcv.cmd == SIEP_Class.T_SIEP_cmd.SIEPcmd_SndScreen_V1)
                                                URec_state = T_USB_Rec_state.URS_Recieved;

                                        }

                                        // Whether the CRC matched or not, the receive counters are
                                        // reset, the busy flag is cleared and the adapter is
                                        // disposed, so each call handles at most one packet.
                                        USB_pck_sz = 0;
                                        USB_received = 0;
                                        Is_USB_Busy = false;

                                        adapter.Dispose();
                                        return;
                                    }

                            }
                        }
                }
                else
                {
                   adapter.Dispose();
                   return;
                }
            }


        }
        /// <summary>
        /// True from just before the write in UTLP_snd until its reply has been read or the read
        /// loop has ended.
        /// </summary>
        private bool Is_USB_Busy=false;
        /// <summary>
        /// Wraps a SIEP packet in a UTLP header, pads it to whole 512-byte blocks and writes it
        /// through a new adapter. It then reads the reply synchronously through ReadThreadProc, so
        /// the UI thread is blocked until the reply arrives or a read comes back short.
        /// </summary>
        private unsafe void UTLP_snd(byte[] data_snd,int len_snd)
        {


            // Clears any half-received packet, so ReadThreadProc starts by looking for a start
            // block.
            USB_pck_sz = 0;

            VC_USB.USBAdapter adapter = new VC_USB.USBAdapter();

            int szPack;


            // Header plus payload is rounded up to the next multiple of 512: 16 + 100 = 116
            // becomes 512, 16 + 496 = 512 stays 512, and 16 + 1000 = 1016 becomes 1024.
            if ((Marshal.SizeOf(typeof(T_USB_TransportLevelHeader)) + len_snd) % USB_Const.szInBlock == 0)
                szPack = Marshal.SizeOf(typeof(T_USB_TransportLevelHeader)) + len_snd;
            else
                szPack = ((Marshal.SizeOf(typeof(T_USB_TransportLevelHeader)) + len_snd) / USB_Const.szInBlock + 1) * USB_Const.szInBlock;

            byte[] Data_packet = new byte[szPack];

            

            // These four letters read back little-endian as UTLP_ID in ReadThreadProc.
            Data_packet[0] = (byte)'U';
            Data_packet[1] = (byte)'T';
            Data_packet[2] = (byte)'L';
            Data_packet[3] = (byte)'P';

            // The total padded size and then the payload size are stored little-endian at offsets
            // 4 and 8, matching how ReadThreadProc parses the header.
            Data_packet[7] = (byte)((szPack >> 24) & 0xff);
            Data_packet[6] = (byte)((szPack >> 16) & 0xff);
            Data_packet[5] = (byte)((szPack >> 8) & 0xff);
            Data_packet[4] = (byte)(szPack & 0xff);

            Data_packet[11] = (byte)((len_snd >> 24) & 0xff);
            Data_packet[10] = (byte)((len_snd >> 16) & 0xff);
            Data_packet[9] = (byte)((len_snd >> 8) & 0xff);
            Data_packet[8] = (byte)(len_snd & 0xff);


            // The checksum covers only the len_snd payload bytes, not the header or the padding,
            // the same span ReadThreadProc checks for UTLP packets.
            UInt32 CRC16=0;
            fixed (byte* pointfB = data_snd)
            {
                CRC16 = SIEP_Class.GetCRC_AAAA(pointfB, (uint)(len_snd));
            }


            Data_packet[15] = (byte)((CRC16 >> 24) & 0xff);
            Data_packet[14] = (byte)((CRC16 >> 16) & 0xff);
            Data_packet[13] = (byte)((CRC16 >> 8) & 0xff);
            Data_packet[12] = (byte)(CRC16 & 0xff);

            // The payload starts right after the 16-byte header.
            for(int i=0;i< len_snd;i++)
                Data_packet[i+ Marshal.SizeOf(typeof(T_USB_TransportLevelHeader))]=data_snd[i];

            for (int i=Marshal.SizeOf(typeof(T_USB_TransportLevelHeader))+ len_snd;i<szPack;i++)
                Data_packet[i]=0;

            // label2 shows the checksum of the last sent payload in decimal.
            label2.Text = CRC16.ToString();

            Is_USB_Busy = true;
            adapter.Write(Data_packet, 0, szPack);

          
            textBox1.AppendText("Отправлено " + len_snd.ToString() + " байт \n");
            // The reply is read here on the UI thread, but it is only handled when timer2_Tick
            // next runs, after the calling handler returns.
            ReadThreadProc(adapter);
            Is_USB_Busy = false;
            adapter.Dispose();

          

        }

        /// <summary>
        /// Callback type used to run a string update on the UI thread through Invoke.
        /// </summary>
        public delegate void ExcellReporter_Invoker(String str);

        /// <summary>
        /// Runs on a task started from timer2_Tick and reads the gEFileName and vHT fields when it
        /// runs. It builds the harmonic-table workbook and uses Invoke for every label and text box
        /// update, because those controls belong to the UI thread.
        /// </summary>
        public void EHarmTable_ViAna1() {
            // выполняется в другом потоке

            ExcellReporter_Invoker Lbl_Invoker = new ExcellReporter_Invoker(Report_Lbl);
            Invoke(Lbl_Invoker, new object[] { "в процессе создания ..." });

            // The returned string is shown as the created file's name in both the label and the
            // log.
            string str=CreateExcellHarmTableReport_Viana1(gEFileName, vHT);

            Invoke(Lbl_Invoker, new object[] { str });

            ExcellReporter_Invoker TB_Invoker = new ExcellReporter_Invoker(Report_TB);
            Invoke(TB_Invoker, new object[] { "Сохранено в файл "+str +" \n" });


        }

        public void Report_Lbl(String text)
        {
            xls_file_lbl.Text = text;
            xls_file_lbl.Refresh();
        }

        public void Report_TB(String text)
        {
            textBox1.AppendText(text);
            textBox1.Refresh();
        }
        /// <summary>
        /// Version number parsed from emb_FW_Name in the constructor; -1 means unknown and turns
        /// off the update prompt.
        /// </summary>
        private int emb_FW_ver = -1;
        /// <summary>
        /// Serves both as the resource name passed to ExtractResource and as the source of
        /// emb_FW_ver, so renaming the embedded file changes both.
        /// </summary>
        private string emb_FW_Name = "ViAna-1_v349.sim";
        private byte[] emb_FW_byte=null;
        /// <summary>
        /// -1 means the user has not yet been asked about a firmware update. It is set to the
        /// embedded version once the question is asked and reset when the polling checkbox changes.
        /// </summary>
        private int IsFWNeedUpdate = -1;
        /// <summary>
        /// Polled by timer2 on the UI thread. Once ReadThreadProc has left a complete packet, it
        /// decodes the SIEP header at the start of USB_message, cuts out the payload and dispatches
        /// on the command; every path ends with URec_state back at Idle, so each packet is handled
        /// once.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (URec_state == T_USB_Rec_state.URS_Recieved)
            {
                textBox1.AppendText("Принято " + USB_pck_sz_lst.ToString() + " байт \n");

                  uint szSiep= (uint)Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr));
                  byte[] BuffSiep = new byte[szSiep];

                for (int i = 0; i < szSiep; i++) BuffSiep[i] = USB_message[i];

                SIEP_Class.T_SIEP_hdr X_Sieph = BuffSiep.Deserialize<SIEP_Class.T_SIEP_hdr>();

                // The ID is checked again here because, for a UTLP packet, only the transport
                // header was checked on receipt.
                if(X_Sieph.ID != (uint)USB_Const.SIEP_ID)
                {
                    textBox1.AppendText("Ошибка приема протокола UTLP\n");
                    textBox1.Refresh();

                    URec_state = T_USB_Rec_state.URS_Idle;
                    return;
                }

                // Rejects a payload length that would run past the received buffer by comparing
                // Dat_len with the bytes left after the header.
                if (X_Sieph.Dat_len > USB_message.Length - szSiep)
                {
                    textBox1.AppendText("Ошибка приема протокола UTLP\n");
                    textBox1.Refresh();

                    URec_state = T_USB_Rec_state.URS_Idle;
                    return;
                }

                // Copies the note up to its first zero byte and swaps bytes that IsSymbolOk
                // rejects for spaces, so the text can go into a file name. nt counts the copied
                // bytes; the last byte is forced to 0, but only nt bytes are decoded.
                int nt = 0;
                byte[] dnoteT = new byte[SIEP_Class.SIEP_Const.Note_sz];
                unsafe
                {
                    for (int i = 0; i < SIEP_Class.SIEP_Const.Note_sz; i++)
                        if (X_Sieph.Note[i] != 0)
                        {
                            if (IsSymbolOk(X_Sieph.Note[i]))
                                dnoteT[i] = X_Sieph.Note[i];
                            else
                                dnoteT[i] = (byte)' ';
                            nt++;
                        }
                        else {
                            break;
                        }

                    dnoteT[SIEP_Class.SIEP_Const.Note_sz - 1] = 0;
                }

                // Unknown device IDs fall into the default branch and get the V1_ prefix here.
                Device_ID = X_Sieph.Device_ID;
                switch (Device_ID) 
                {
                    case Const.DeviceID_V1: // ViAna-1
                    default:
                        gEFileName = "V1_"+ Encoding.Default.GetString(dnoteT, 0, nt);
                        break;
                    case Const.DeviceID_V4: // ViAna-4
                        gEFileName = "V4_" + Encoding.Default.GetString(dnoteT, 0, nt);
                        break;
                }


                // mess holds exactly the Dat_len payload bytes after the header, and the
                // file-writing branches save it unchanged.
                byte[] mess = new byte[X_Sieph.Dat_len];

                for (int i = 0; i < mess.Length; i++)
                    mess[i] = USB_message[szSiep + i];

                switch (X_Sieph.cmd)
                {
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_SndDevInf:
                        break;
                    // Both file-system replies are written under the same name in Exp_Dir, so a
                    // later download of either kind overwrites the earlier file.
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_Snd_FS:
                        String Path_FS = Exp_Dir + "\\" + gEFileName + ".hex";
                        File.WriteAllBytes(Path_FS, mess);
                        textBox1.AppendText("Сохранено в " + Path_FS + "\r\n");
                        textBox1.Refresh();

                        break;
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_Snd_FS_Cashe:
                        Path_FS = Exp_Dir + "\\" + gEFileName + ".hex";
                        File.WriteAllBytes(Path_FS, mess);
                        textBox1.AppendText("Сохранено в " + Path_FS + "\r\n");
                        textBox1.Refresh();
                        break;
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_SndVibrationCor:
                        // The first four payload bytes, read little-endian, must equal the size of
                        // T_SIEP_VibCor. The structure is then decoded from that same offset, so
                        // those four bytes are also its first four bytes.
                        UInt32 lenData = (uint)(USB_message[szSiep + 0] |
                            (USB_message[szSiep + 1]<<8) |
                            (USB_message[szSiep + 2]<<16) |
                            (USB_message[szSiep + 3]<<24));

                        int szVbrCor = Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_VibCor));

                        if ((lenData == szVbrCor) && (USB_message.Length >= szSiep + szVbrCor))
                        {
                            byte[] Data = new byte[szVbrCor];

                            for (int i = 0; i < szVbrCor; i++)
                                Data[i] = USB_message[szSiep + i];

                            SIEP_Class.T_SIEP_VibCor VibCor = Data.Deserialize<SIEP_Class.T_SIEP_VibCor>();

                            // The correction window is created once and reused; later replies
                            // refresh its data and show it again.
                            if (MCC_Form == null)
                                MCC_Form = new Manual_Coef_Correction(UTLP_snd);

                            MCC_Form.ShowData(VibCor);
                            MCC_Form.Show();
                        }
                        break;
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_SndScreen_V1:


                        // The value is compared with the size of T_SIEP_HdrScr, and only a match
                        // lets the screen header be decoded from the start of the payload.
                        UInt32 lenScrDat = (uint)(USB_message[szSiep + 0] |
                            USB_message[szSiep + 1] |
                            USB_message[szSiep + 2] |
                            USB_message[szSiep + 3]);

                        int szHdrScr = Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_HdrScr));

                        

                        if (lenScrDat ==szHdrScr)
                        {
                            // 1. заггрузка структуры
                            var data = new byte[szHdrScr];

                            for (int i = 0; i < szHdrScr; i++)
                                data[i] = USB_message[szSiep + i];

                            SIEP_Class.T_SIEP_HdrScr X_HdrScr = data.Deserialize<SIEP_Class.T_SIEP_HdrScr>();

                            // Accepts only 16-bit pixels, positive sizes and pixel data that fits
                            // in the buffer. The sum is computed in long so a large H·W cannot
                            // overflow; a 480×272 frame needs 2·130560 = 261120 bytes after
                            // HdrScreen_len + szSiep.
                            if ((X_HdrScr.bpp == 16) && (X_HdrScr.H > 0) && (X_HdrScr.W > 0) &&
                                ((long)X_HdrScr.HdrScreen_len + szSiep + 2L * X_HdrScr.H * X_HdrScr.W <= USB_message.Length))
                            {
                                int szSc = X_HdrScr.H * X_HdrScr.W;

                                ushort[] Array = new ushort[szSc];

                                // Each pixel is two bytes, little-endian, starting HdrScreen_len
                                // bytes after the SIEP header.
                                for (int i = 0; i < szSc; i++)
                                    Array[i] = (ushort)((USB_message[X_HdrScr.HdrScreen_len + szSiep + i * 2]) +
                                        (USB_message[X_HdrScr.HdrScreen_len + szSiep + i * 2 + 1] << 8));

                                Bitmap bmpScreen = Get_BitMAP_FromShortArray(X_HdrScr.pixarc, X_HdrScr.W, X_HdrScr.H, Array);

                                // In auto-repeat mode the frame replaces the picture box image,
                                // and the previous image is disposed. Otherwise the frame is saved
                                // to a new file and shown in its own window.
                                if (t_im_cyrcle.Enabled)
                                {
                                    if (pb_dev_image.Image != null) pb_dev_image.Image.Dispose();
                                    pb_dev_image.Image = bmpScreen;
                                }
                                else
                                {
                                    // Counts up from 0 until a V1_n.bmp or V4_n.bmp name is free
                                    // in Exp_Dir. For other device IDs the prefix is empty, which
                                    // gives names such as 0.bmp.
                                    for (int i = 0; ; i++)
                                    {
                                        string sFN="";
                                        switch (Device_ID)
                                        {
                                            case Const.DeviceID_V1: // ViAna-1
                                                sFN = "V1_";
                                                break;
                                            case Const.DeviceID_V4: // ViAna-4
                                                sFN = "V4_";
                                                break;
                                        }
                                        sFN = sFN + i.ToString() + ".bmp"; 

                                        String PathImage = System.IO.Path.Combine(Exp_Dir, sFN);


                                        if (!File.Exists(PathImage))
                                        {
                                            DeviceScreen DVS = new DeviceScreen(X_HdrScr.W, X_HdrScr.H);
                                            DVS.pictureBox1.Image = bmpScreen;
                                            DVS.Show();

                                         

                                          
                                            bmpScreen.Save(PathImage);

                                            break;

                                        }
                                    }
                                }
                            }

                        }
                        break;
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_AnswLoader_V1:
                        // Loader answers and operation errors change label8 only while a
                        // bootloader write is waiting for its answer. Clearing AnswearWait means
                        // only the first such reply counts.
                        if(AnswearWait)
                        {
                            label8.Text = "выполнено";
                            label8.Refresh();
                            AnswearWait = false;
                        }
                        break;
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_OperError:
                        if (AnswearWait)
                        {
                            label8.Text = "ошибка";
                            label8.Refresh();
                            AnswearWait =false;
                        }
                        break;
                    // Calibration data is saved unchanged as gEFileName.hex in Exp_Dir, so it is
                    // named after the device prefix and the note.
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_SndCalibr:
                        String Path= Exp_Dir + "\\" + gEFileName + ".hex";
                        File.WriteAllBytes(Path, mess);
                        textBox1.AppendText("Сохранено в " + Path + "\n");
                        textBox1.Refresh();
                        break;
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_SndStructByID:
                        int szSTC = Marshal.SizeOf(typeof(THarmonicasTable));

                        // Stops without decoding when the buffer is too short to hold a whole
                        // THarmonicasTable after the header.
                        if (USB_message.Length < szSiep + szSTC)
                            break;

                        byte[] rawsData = new byte[szSTC];

                        for (int i = 0; i < szSTC; i++)
                            rawsData[i] = USB_message[szSiep + i];

                        vHT = rawsData.Deserialize<THarmonicasTable>();


                        // For V1 and V4 the note-based name is replaced by a table-specific one;
                        // other device IDs keep the note-based name.
                        switch (Device_ID)
                                {
                            case Const.DeviceID_V1: // ViAna-1
                                gEFileName = "V1_HT_" + vHT.UserNumber.ToString();
                                break;
                            case Const.DeviceID_V4: // ViAna-4
                                gEFileName = "V4_HT_" + vHT.UserNumber.ToString();
                                break;
                        }

                        // The workbook is built on a thread-pool task so the UI keeps running. The
                        // task reads vHT and gEFileName from the fields when it runs, so a later
                        // packet may change them first.
                        Task.Factory.StartNew(EHarmTable_ViAna1);

                        break;
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_SndStatus:
                        // Steps a spinner \ → - → / → | → \ on each status reply, so a turning
                        // character shows that replies keep arriving; any other first character
                        // restarts it at -.
                        switch (devstate_lbl.Text[0])
                        {
                            case '\\': devstate_lbl.Text = "-"; break;
                            case '-': devstate_lbl.Text = "/"; break;
                            case '/': devstate_lbl.Text = "|"; break;
                            case '|': devstate_lbl.Text = "\\"; break;
                            default: devstate_lbl.Text = "-"; break;
                        }
                        devstate_lbl.Refresh();

                        switch (Device_ID)
                        {
                            case Const.DeviceID_V1:
                                DeviceName_lbl.Text = "ViAna-1";
                                break;
                            case Const.DeviceID_V4:
                                DeviceName_lbl.Text = "ViAna-4";
                                break;
                        }
                        Protocol_lbl.Text = X_Sieph.ver.ToString();
                        // label12, the file-system entry, always shows the fixed text "1.00".
                        label12.Text = "1.00";

                        label12.Visible = Protocol_lbl.Visible = DeviceName_lbl.Visible = devstate_lbl.Visible = true;
                        l_FW_ver.Text = X_Sieph.FirmWare_ver.ToString();
                        l_Dev_Num.Text = X_Sieph.Device_Number.ToString();

                        DeviceName_lbl.Refresh();
                        Protocol_lbl.Refresh();

                        // Offers the embedded firmware only to a ViAna-1, only when the embedded
                        // version is known and newer than the device's, and only while
                        // IsFWNeedUpdate is negative. A device at 340 against an embedded 349 is
                        // asked once, and the question returns only after DoTalk_cb changes.
                        if ((emb_FW_ver> 0) && (X_Sieph.FirmWare_ver < emb_FW_ver)&&(Device_ID== Const.DeviceID_V1))
                            if(IsFWNeedUpdate<0)
                            {
                                IsFWNeedUpdate = emb_FW_ver;
                                DialogResult dialogResult = MessageBox.Show("В подключенном приборе ViAna-1 используется более старое программное обеспечение ("+ X_Sieph.FirmWare_ver.ToString() + "), чем встроенное в ПО Utilities("+ emb_FW_ver.ToString() + "), обновить мПО прибора ViAna-1 №"+ X_Sieph.Device_Number.ToString() +"?", "Подтверждение действия", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dialogResult == DialogResult.Yes)
                                    {
                                    
                                    // Send_FW_To_V1 runs inside timer2_Tick here, and UTLP_snd
                                    // blocks until its reply is read.
                                    if (emb_FW_byte != null)
                                        Send_FW_To_V1(emb_FW_byte);
                                }
                            }

                        break;
                 
                    case SIEP_Class.T_SIEP_cmd.SIEPcmd_SndCalibrKoef_V1:
                        // The raw calibration payload is saved first, then decoded into the
                        // structure that matches Device_ID; unknown IDs are treated as V1.
                        String path_cal = Exp_Dir + "\\" + gEFileName + ".hex";
                        File.WriteAllBytes(path_cal, mess);
                        textBox1.AppendText("Сохранено " + path_cal + "\n");
                        textBox1.Refresh();

                        int szSTr;
                        switch(Device_ID)
                        {
                            case Const.DeviceID_V1: // ViAna-1
                            default:
                                szSTr = Marshal.SizeOf(typeof(TServConst_V1));
                                break;
                            case Const.DeviceID_V4: // ViAna-4
                                szSTr = Marshal.SizeOf(typeof(TServConst_V4));
                                break;
                        }


                        if (USB_message.Length < szSiep + szSTr)
                            break;

                        // The buffer is 100 bytes larger than the structure, and the extra bytes
                        // stay zero.
                        var dataServConst = new byte[szSTr + 100];

                        for (int i = 0; i < szSTr; i++)
                            dataServConst[i] = USB_message[szSiep + i];

                        switch (Device_ID)
                        {
                            case Const.DeviceID_V1:
                            default:
                                vSC_V1 = dataServConst.Deserialize<TServConst_V1>();
                                // The grid is pointed at the freshly decoded structure, so it
                                // shows the device's values.
                                ServConstProperty.SelectedObject = vSC_V1;
                                break;
                            case Const.DeviceID_V4:
                                vSC_V4 = dataServConst.Deserialize<TServConst_V4>();
                                ServConstProperty.SelectedObject = vSC_V4;
                                break;
                        }


                        // The device ID and file name are copied into locals, so the report task
                        // keeps this packet's values even if the fields change before it runs.
                        UInt32 rep_Device_ID = Device_ID;
                        string rep_FileName = gEFileName;
                        Task.Factory.StartNew(() => EReport_ViAnas(rep_Device_ID, rep_FileName));


                        break;
                  
                }

                // Reached after every command, including unknown commands and branches that break
                // early.
                URec_state = T_USB_Rec_state.URS_Idle;
            }
        }

        /// <summary>
        /// Sends a SIEP header with default values and no payload, turned into bytes through
        /// unmanaged memory and wrapped in UTLP.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            SIEP_Class.T_SIEP_hdr Hdr = new SIEP_Class.T_SIEP_hdr();

            int szHdr = Marshal.SizeOf(Hdr);

            byte[] Message = new byte[szHdr];
            IntPtr ptr = Marshal.AllocHGlobal(szHdr);
            // StructureToPtr followed by Copy produces the struct's byte layout; the unmanaged
            // block is freed right after.
            Marshal.StructureToPtr(Hdr, ptr, false);
            Marshal.Copy(ptr, Message, 0, szHdr);
            Marshal.FreeHGlobal(ptr);

            UTLP_snd(Message, szHdr);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            //1 выбираем файл 


            Send_File(
                SIEP_Class.T_SIEP_cmd.SIEPcmd_SndCalibr,
                "Калибровка");
        }

        /// <summary>
        /// Asks for a .hex file and sends it with the given command and note; if the dialog is
        /// cancelled, nothing is sent.
        /// </summary>
        private void Send_File(SIEP_Class.T_SIEP_cmd CMD,string Note)
        {
        
            dialog_Calibr.Filter = "hex files (*.hex)|*.hex";

            if (dialog_Calibr.ShowDialog() == DialogResult.OK)
            {
                Send_Data(dialog_Calibr.FileName, CMD, Note);
                // Send_Data has set cur_file by now, so the label shows the file just sent.
                label5.Text = cur_file;
            }
        }

        /// <summary>
        /// Reads the whole file into cur_file, cur_data and cur_size and builds a SIEP packet with
        /// the file as payload. The send length is the header size plus the file size.
        /// </summary>
        private void Send_Data(string Path, SIEP_Class.T_SIEP_cmd CMD, string Note)
        {
            var array = File.ReadAllBytes(Path);
            cur_file = Path;
            cur_data = array;
            cur_size = array.Length;

            byte[] Message = SIEP_Class.Create_SIEP(
                            CMD,
                            (UInt32)cur_size,
                            cur_data,
                            Note);


            UTLP_snd(Message, cur_size+Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));
        }

        /// <summary>
        /// Picks a .sim firmware file, remembers its path in the settings and sends it as firmware.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {


            dialog_mSoft.Filter = "hex files (*.sim)|*.sim";
            if (dialog_mSoft.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.lFW_Dir = dialog_mSoft.FileName;
                Settings.Default.Save();

                var array = File.ReadAllBytes(dialog_mSoft.FileName);
                cur_file = dialog_mSoft.FileName;

                Send_FW_To_V1(array);
                label5.Text = cur_file;
            }
        }

        /// <summary>
        /// Shared by the manual firmware button and the automatic update offer in timer2_Tick;
        /// sends the bytes as a PutFirmware packet with the note "Firmware".
        /// </summary>
        private void Send_FW_To_V1(byte[] file_data)
        {

            cur_data = file_data;
            cur_size = file_data.Length;

            byte[] Message = SIEP_Class.Create_SIEP(
                            SIEP_Class.T_SIEP_cmd.SIEPcmd_PutFirmware,
                            (UInt32)cur_size,
                            cur_data,
                            "Firmware");

                


            UTLP_snd(Message, cur_size + Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));
        }

        /// <summary>
        /// Picks a .bin loader file, remembers its path, resets the status label and sends the file
        /// as an RwLoader_V1 packet.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Загрузчик

            dialog_Loader.Filter = "bin files (*.bin)|*.bin";

            if (dialog_Loader.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.lLoader_Dir = dialog_Loader.FileName;
                Settings.Default.Save();

                label8.Text = "_______";
                label8.Refresh();


                var array = File.ReadAllBytes(dialog_Loader.FileName);
                cur_file = dialog_Loader.FileName;
                cur_data = array;
                cur_size = array.Length;

                byte[] Message = SIEP_Class.Create_SIEP(
                                SIEP_Class.T_SIEP_cmd.SIEPcmd_RwLoader_V1,
                                (UInt32)cur_size,
                                cur_data,
                                "BootLoader");

                UTLP_snd(Message, cur_size + Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));
                label5.Text = cur_file;
                // The flag is set after the send. timer2_Tick runs on the same UI thread only
                // after this handler returns, so the flag is already set when the loader's answer
                // is handled.
                AnswearWait = true;

            }
        }

        /// <summary>
        /// On each tick a new adapter checks whether the device is open. When it is not, the device
        /// information labels are hidden and the status shows disconnected; the adapter is disposed
        /// at the end of every tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            VC_USB.USBAdapter adapter = new VC_USB.USBAdapter();

            if (adapter!=null)
            {
                if (adapter.IsOpen)
                {
                    if (StartRequest == 1)
                    {
                        usb_status_lbl.Text = "подключен";
                    }
                }
                else
                {
                    usb_status_lbl.Text = "отключен";
                    DeviceName_lbl.Visible=false;
                    devstate_lbl.Visible = false;
                    Protocol_lbl.Visible = false;
                    label12.Visible = false;
                     StartRequest = 1;
                }
            }
           adapter.Dispose();
        }

        /// <summary>
        /// Fires every 2000 ms. While polling is on and no screen or file-system request is
        /// running, it sends GetStatus with payload length 0, so only the header size is sent
        /// although a 16-byte buffer is passed.
        /// </summary>
        private void Talking_Tick(object sender, EventArgs e)
        {
            if ((DoTalk_cb.Checked)&&(cmdStatus_wait==0))
            {
                byte[] Message = new byte[16];
                byte[] Packet = SIEP_Class.Create_SIEP(
                                SIEP_Class.T_SIEP_cmd.SIEPcmd_GetStatus,
                                0,
                                Message,
                                "status");

                UTLP_snd(Packet, Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));
            }
        }

        /// <summary>
        /// Stores the chosen harmonic-table template in the settings and shows its path on the menu
        /// item.
        /// </summary>
        private void путьКШаблонуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog files = new OpenFileDialog();

            files.Filter = "xls files (*.xls)|*.xls";

            if (files.ShowDialog() == DialogResult.OK)
            {
                XLS_HarmTable_ToolStripMenuItem.Text= files.FileName;
                XLS_HarmTable = files.FileName;
                Properties.Settings.Default.XLS_HarmTable = XLS_HarmTable;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Turns polling off and requests the structure identified by V1_HarmTable_ID; the
        /// SndStructByID branch of timer2_Tick handles the reply.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // If the box was checked, unchecking it raises DoTalk_cb_CheckedChanged_1, which also
            // resets IsFWNeedUpdate.
            DoTalk_cb.Checked = false;

            byte[] Message = new byte[1];
            byte[] Packet = SIEP_Class.Create_SIEP_gSbID(
                            SIEP_Class.T_SIEP_cmd.SIEPcmd_GetStructByID,
                            0,
                            Message,
                            "Circuit Testing",
                            V1_Const.V1_HarmTable_ID);


            UTLP_snd(Packet, Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));
        }



        /// <summary>
        /// Requests one screen image with polling turned off. While the auto-repeat timer is off,
        /// timer2_Tick saves the reply to a numbered .bmp file.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            cmdStatus_wait = 1;
            DoTalk_cb.Checked = false;

            byte[] Message = new byte[1];
            byte[] Packet = SIEP_Class.Create_SIEP(
                         SIEP_Class.T_SIEP_cmd.SIEPcmd_GetScreen_V1,
                         0,
                         Message,
                         "Circuit Testing");

            UTLP_snd(Packet, Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));

            cmdStatus_wait = 0;
        }

        /// <summary>
        /// Requests the file-system cache, which the Snd_FS_Cashe branch saves. cmdStatus_wait is 1
        /// only for the length of the synchronous send and read.
        /// </summary>
        private void Get_Cashe()
        {
            cmdStatus_wait = 1;
            DoTalk_cb.Checked = false;

            byte[] Message = new byte[1];
            byte[] Packet = SIEP_Class.Create_SIEP(
                         SIEP_Class.T_SIEP_cmd.SIEPcmd_Get_FS_Cashe,
                         0,
                         Message,
                         "Circuit Testing");

            UTLP_snd(Packet, Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));

            cmdStatus_wait = 0;
        }

        /// <summary>
        /// Requests the file system, which the Snd_FS branch saves to gEFileName.hex.
        /// cmdStatus_wait is 1 only for the length of the synchronous send and read.
        /// </summary>
        private void Get_FS()
        {
            cmdStatus_wait = 1;
            DoTalk_cb.Checked = false;

            byte[] Message = new byte[1];
            byte[] Packet = SIEP_Class.Create_SIEP(
                         SIEP_Class.T_SIEP_cmd.SIEPcmd_Get_FS,
                         0,
                         Message,
                         "Circuit Testing");

            UTLP_snd(Packet, Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));

            cmdStatus_wait = 0;
        }

        /// <summary>
        /// Stores the chosen export folder in the settings; later saves and reports are built on
        /// the new path.
        /// </summary>
        private void Exp_Dir_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(folderBrowserDialog1.ShowDialog()==DialogResult.OK)
            {
                Exp_Dir = folderBrowserDialog1.SelectedPath;
                Exp_Dir_ToolStripMenuItem.Text = Exp_Dir;
                Properties.Settings.Default.Exp_Dir = Exp_Dir;
                Properties.Settings.Default.Save();
            }
        }

        private void руководствоПользователяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About AboutBox = new About();
            AboutBox.Show();
        }

        /// <summary>
        /// Any change of the polling checkbox, on or off, lets the firmware-update question be
        /// asked again.
        /// </summary>
        private void DoTalk_cb_CheckedChanged_1(object sender, EventArgs e)
        {
            IsFWNeedUpdate = -1;
        }

        /// <summary>
        /// Runs on a task, and its parameters hide the fields of the same name, carrying the values
        /// captured when the task started. Only V1 and V4 produce a report; for other IDs the label
        /// keeps the "in progress" text.
        /// </summary>
        public void EReport_ViAnas(UInt32 Device_ID, string gEFileName)
        {
            // выполняется в другом потоке
            ExcellReporter_Invoker Lbl_Invoker = new ExcellReporter_Invoker(Report_Lbl);
            Invoke(Lbl_Invoker, new object[] { "в процессе создания ..."});

            bool Created = false;
            String sRep = null;
            switch (Device_ID) 
            {
                case Const.DeviceID_V1:
                    // The workbook name is the base name plus .xls, while the calibration
                    // structure itself is read from the field when the task runs.
                    sRep = CreateExcellCalibrationReport_Viana1(gEFileName+".xls", vSC_V1);
                    Created = true;
                    break;
                case Const.DeviceID_V4:
                    sRep = CreateExcellCalibrationReport_Viana4(gEFileName + ".xls", vSC_V4);
                    Created = true;
                    break;
            }
            if(Created)
            { 
                Invoke(Lbl_Invoker, new object[] { sRep});
                // сообщение о записи  файла  
                ExcellReporter_Invoker TB_Invoker = new ExcellReporter_Invoker(Report_TB);
                Invoke(TB_Invoker, new object[] { "Сохранено " + sRep + "\n" });
            }
        }
        /// <summary>
        /// Requests calibration coefficients. The SndCalibrKoef_V1 branch handles the reply: it
        /// saves the raw data, fills the grid and starts the Excel report.
        /// </summary>
        private void Button_GetCAlibr_Click(object sender, EventArgs e)
        {
                SIEP_Class.T_SIEP_cmd Cmd =SIEP_Class.T_SIEP_cmd.SIEPcmd_GetCalibrKoef_V1;

                byte[] Message = new byte[1];
                byte[] Packet = SIEP_Class.Create_SIEP(
                                Cmd,
                            0,
                            Message,
                            "Circuit Testing");
            
                UTLP_snd(Packet, Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));
        }

        /// <summary>
        /// Stores the chosen V1 calibration template in the settings and shows its path on the menu
        /// item.
        /// </summary>
        private void выбратьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog files = new OpenFileDialog();

            files.Filter = "xls files (*.xls)|*.xls";

            if (files.ShowDialog() == DialogResult.OK)
            {
                XLS_Calibr_Sample_V1_ToolStripMenuItem.Text = files.FileName;
                XLS_Calibr_Sample_V1 = files.FileName;
                Properties.Settings.Default.XLS_Calibr_Sample_V1 = XLS_Calibr_Sample_V1;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Stores the chosen V4 calibration template in the settings and shows its path on the menu
        /// item.
        /// </summary>
        private void выбратьToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            OpenFileDialog files = new OpenFileDialog();

            files.Filter = "xls files (*.xls)|*.xls";

            if (files.ShowDialog() == DialogResult.OK)
            {
                XLS_Calibr_Sample_V4_ToolStripMenuItem.Text = files.FileName;
                XLS_Calibr_Sample_V4 = files.FileName;
                Properties.Settings.Default.XLS_Calibr_Sample_V4 = XLS_Calibr_Sample_V4;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Wired to b_im_cyrcle. The button text doubles as the state and switches the 800 ms
        /// screen timer on and off.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (b_im_cyrcle.Text.Equals("Старт"))
            {
                t_im_cyrcle.Enabled = true;
                b_im_cyrcle.Text = "Стоп";
            }
            else
            {
                t_im_cyrcle.Enabled = false;
                b_im_cyrcle.Text = "Старт";
            }

        }

        /// <summary>
        /// Requests a screen every 800 ms. While this timer is enabled, timer2_Tick puts the frame
        /// into pb_dev_image instead of saving it, and each tick blocks the UI until the reply is
        /// read.
        /// </summary>
        private void t_im_cyrcle_Tick(object sender, EventArgs e)
        {
            cmdStatus_wait = 1;
            DoTalk_cb.Checked = false;

            byte[] Message = new byte[1];
            byte[] Packet = SIEP_Class.Create_SIEP(
                         SIEP_Class.T_SIEP_cmd.SIEPcmd_GetScreen_V1,
                         0,
                         Message,
                         "Circuit Testing");

            UTLP_snd(Packet, Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));

            cmdStatus_wait = 0;
        }


        /// <summary>
        /// Sends Archive_DEL from the "delete measurements" button, with no payload and no
        /// confirmation step.
        /// </summary>
        private void button7_Click_1(object sender, EventArgs e)
        {
            byte[] Message = new byte[1];
            byte[] Packet = SIEP_Class.Create_SIEP(
                         SIEP_Class.T_SIEP_cmd.SIEPcmd_Archive_DEL,
                         0,
                         Message,
                         "Archive delete");

            UTLP_snd(Packet, Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));
        }
        
        /// <summary>
        /// GetFS
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Get_FS();
        }

        /// <summary>
        /// GetCacheFS
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            Get_Cashe();           
        }

        /// <summary>
        /// Write FS
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            // Wired to b_write_fs: sends the chosen .hex file as Snd_FS with the note "FS".
            Send_File(SIEP_Class.T_SIEP_cmd.SIEPcmd_Snd_FS,"FS");
        }

        /// <summary>
        /// Wired to b_write_fs_cashe: sends the chosen .hex file as Snd_FS_Cashe with the note "FS
        /// Cache".
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            Send_File(SIEP_Class.T_SIEP_cmd.SIEPcmd_Snd_FS_Cashe, "FS Cache");
        }

        /// <summary>
        /// Wired to the tuning button: requests the vibration correction coefficients. The reply
        /// opens or refreshes the Manual_Coef_Correction window.
        /// </summary>
        private void button10_Click_1(object sender, EventArgs e)
        {
            // запрос коэффициентов настройки // подстройка прибора

            UTLP_snd(SIEP_Class.Create_SIEP(
                SIEP_Class.T_SIEP_cmd.SIEPcmd_GetVibrationCor,
                0,
                new byte[1],
                "Coefficient correction"),
                Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));
        }
    }


}
