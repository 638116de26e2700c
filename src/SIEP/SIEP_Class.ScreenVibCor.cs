using System;

namespace SIEP
{
    /// <summary>
    /// SIEP_SIS
    /// </summary>
    public static partial class SIEP_Class
    {

        /// <summary>
        /// Формат пикселов заставки
        /// </summary>
        public enum T_SIEP_pixarc : UInt32
        {
            SIEPpa_None = 0,
            /// <summary>
            /// The only pixel format defined here.
            /// </summary>
            SIEPpa_565 = 0x00050605,
            /// <summary>
            /// Keeps the enum 32 bits wide.
            /// </summary>
            SIEPpa_UnUsed = 0xFFFFFFFF
        }

        /// <summary>
        /// 64 полный заголовок заставки
        /// </summary>
        /// <remarks>
        /// pixarc is stored as a UInt32, so it takes 4 bytes of the 64: five 4-byte fields (20)
        /// plus an 11-int reserve (44).
        /// </remarks>
        public unsafe struct T_SIEP_HdrScr
        {

            /// <summary>
            /// длина заголовка 
            /// </summary>
            public Int32 HdrScreen_len;// полный заголовок заставки

            /// <summary>
            /// ширина в пикселах
            /// </summary>
            public Int32 W;// ширина в пикселах

            /// <summary>
            /// высота в пикселах
            /// </summary>
            public Int32 H;// высота в пикселах

            // значения SIEP_pixarc
            /// <summary>
            /// бит на пиксел 
            /// </summary>
            public Int32 bpp;

            /// <summary>
            /// Если bpp==0 сжатие 
            /// </summary>
            public T_SIEP_pixarc pixarc; // Если bpp==0 сжатие //значения SIEP_pixarc

            // 44 байт
            /// <summary>
            /// Резерв #1
            /// </summary>
            public fixed int Reserv[11];
        }
    }

    /// <summary>
    /// Заготовка Заголовка структуры байтов для каждого вибродатчика
    /// </summary>
    public static partial class SIEP_Class
    {

        /// <summary>
        /// Заготовка Заголовка структуры байтов для каждого вибродатчика
        /// </summary>
        /// <remarks>
        /// Laid out in a fixed way: 16 bytes of header fields, 32 floats (128) and two arrays of
        /// 32 ushorts (64 each), totalling the 272 in Len.
        /// </remarks>
        public unsafe struct T_SIEP_VibCor
        {

            /// <summary>
            /// Длина всей  структуры 272
            /// </summary>
            public Int32 Len;//	длина 
            /// <summary>
            /// iL точка привязки А. 0..1024 
            /// </summary>
            public Int16 iL;//	точка привязки А. 0..1024 
            /// <summary>
            /// iR точка привязки C
            /// </summary>
            public Int16 iR;//	точка привязки C

            /// <summary>
            /// Тип функции
            /// </summary>
            public byte Type;// Тип функции

            /// <summary>
            /// Идентификатор вибродатчика (0..9)
            /// </summary>
            public byte iChannel;	// Идентификатор вибродатчика (0..9) 
            /// <summary>
            /// резерв. Должен быть 0
            /// </summary>
            public fixed byte Rsv0[2];
            /// <summary>
            /// Номинальное значение вибровосприятия
            /// </summary>
            public float Value;	// Номинальное значение вибровосприятия 

            /// <summary>
            /// ось Х лог. 32 точки от 0..1024
            /// </summary>
            public fixed float Points_V[32];

            /// <summary>
            /// ось Y вход 32 точки 
            /// </summary>
            public fixed ushort Points_In[32];
            /// <summary>
            /// ось Y выход 32 точки 
            /// </summary>
            public fixed ushort Points_Out[32];
        }

    }
}
