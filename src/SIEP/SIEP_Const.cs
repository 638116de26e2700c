namespace SIEP
{
    /// <summary>
    /// Универсальные определения формата
    /// </summary>
    public static partial class SIEP_Class
    {
        /// <summary>
        /// Константы общие для формата SIEP
        /// </summary>
        public static class SIEP_Const
        {
            /// <summary>
            /// Goes into T_SIEP_hdr.ID of every message Create_SIEP builds.
            /// </summary>
            public const int SIEP_ID = 0x50454953; // "SIEP"
            public const int SIEP_ver = 1;
            /// <summary>
            /// Byte length of the Note field in T_SIEP_hdr; the header layout and its 92-byte size
            /// depend on it.
            /// </summary>
            public const int Note_sz = 32;
            /// <summary>
            /// Byte length of the Reserv field at the end of T_SIEP_hdr; changing it changes
            /// Hdr_len.
            /// </summary>
            public const int Reserv_sz = 16;
        }


    }
}
