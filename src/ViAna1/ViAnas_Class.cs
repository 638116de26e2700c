/*
 * Defines the in-memory layout of device calibration blocks for two device variants, V1 and V4,
 * and of a harmonics table with its header. Each is a struct whose field order and fixed array
 * sizes set its marshalled byte layout. The array sizes come from the nested constant classes,
 * which must stay compile-time constants because attribute arguments require them. Raw fields stay
 * private and are exposed through properties tagged with DisplayName and Category. Several flat
 * arrays also get multi-dimensional views that copy elements out on get and write them back one by
 * one on set; because arrays are references, every copy of a struct shares them.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace ViAna1
{
    /// <summary>
    /// Holds no state of its own and only nests types, so callers reach them as ViAnas_Class.X; the
    /// V1 struct itself refers to its size constants as ViAnas_Class.V1_Const.
    /// </summary>
    public class ViAnas_Class
    {

        /// <summary>
        /// With Pack = 4 this is a float followed by two 16-bit values, 8 bytes with no padding. In
        /// and Out are fixed point: 0x4000 (16384) reads as 1.0, so 0x2000 (8192) reads as 0.5 and
        /// -16384 reads as -1.0.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct T_TransCh
        {
            private float Vin;
            private Int16 In;  //scale 0x4000 = 1.0
            private Int16 Out; //scale 0x4000 = 1.0

            [DisplayName("Vin")]
            public float _Vin { get => Vin; set => Vin = value; }

            [DisplayName("In")]
            public Int16 _In { get => In; set => In = value; }

            [DisplayName("Out")]
            public Int16 _Out { get => Out; set => Out = value; }
        }

        /// <summary>
        /// A float followed by a 32-bit integer, 8 bytes under Pack = 4; the V1 block holds three
        /// arrays of these, one per channel group.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct T_ACPoint
        {
            private float In;
            private Int32 Point;
            [DisplayName("In")]
            public float _In { get => In; set => In = value; }
            [DisplayName("Point")]
            public int _Point { get => Point; set => Point = value; }
        }

        /// <summary>
        /// Two floats, 8 bytes. It is the element type of both AFC arrays and of the V4 CPP array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct T_CalPoint
        {
            private float Freq;
            private float AVolt;

            [DisplayName("Freq")]
            public float _Freq { get => Freq; set => Freq = value; }

            [DisplayName("AVolt")]
            public float _AVolt { get => AVolt; set => AVolt = value; }

        }
        /* -------- for V1  -------- */
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct TServConst_V1
        {
            /// <summary>
            /// The declaration order below is the byte order of the marshalled V1 block under Pack
            /// = 4. Moving, adding or resizing any field, including the reserve arrays, shifts the
            /// offset of every field after it.
            /// </summary>
            private UInt16 CRC;
            private UInt16 DevNum;
            // f = 0 -> 60 Δ°, 1->120 Δ°, 2-> 180 Δ°
            private float IntSensorSensivity;                 // DevNum = 100
            private float ExtSensCor;                         // DevNum = 102
            private float AExChCor;                           // DevNum = 104

            private float VExChCor;                           // DevNum = 106
            private float SExChCor;                           // DevNum = 108
            private float AInChCor;                           // DevNum = 110
            private float VInChCor;                           // DevNum = 112
            private float SInChCor;                           // DevNum = 114

            private float PhA_Shft;
            private float PhV_Shft;
            private float PhS_Shft;

            private UInt32 BrdMCK;

            /// <summary>
            /// Rsv sits between the scalar parameters and the per-channel arrays and has no
            /// property, so it only moves with the struct as a whole.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private UInt32[] Rsv;


            /// <summary>
            /// NumMemsPoint (6) sizes CD_Offset, Noise_PtoP and the three *_AC_M_Point arrays, so
            /// changing that constant resizes five arrays at once and moves everything after them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ViAnas_Class.V1_Const.NumMemsPoint)]
            private UInt16[] CD_Offset;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ViAnas_Class.V1_Const.NumMemsPoint)]
            private UInt16[] Noise_PtoP;
            /// <summary>
            /// 99 entries equal 3 rows of 33, the shape that _CD_Ampl2 reads and writes; the
            /// literal must stay in step with those loop bounds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
            private T_TransCh[] CD_Ampl;
            /// <summary>
            /// 750 entries equal 3 x 10 x 25, the shape of _CD_Phase3.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 750)]
            private Int16[] CD_Phase;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ViAnas_Class.V1_Const.NumMemsPoint)]
            private T_ACPoint[] S_AC_M_Point;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ViAnas_Class.V1_Const.NumMemsPoint)]
            private T_ACPoint[] V_AC_M_Point;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ViAnas_Class.V1_Const.NumMemsPoint)]
            private T_ACPoint[] A_AC_M_Point;
            /// <summary>
            /// 75 entries equal 3 x 25, the shape of _AFC2.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 75)]
            private T_CalPoint[] AFC;
            /// <summary>
            /// This large reserve has no property and only keeps the fields after it at their
            /// offsets.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1314)]
            private Int32[] Reserv;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ViAnas_Class.V1_Const.NumFilterFreq)]
            private Int16[] FilterFreq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            private Int16[] CalibrFreq;

            // основные
            [DisplayName("CRC")]
            [Category("Common Parameter")]
            public UInt16 _CRC { get => CRC; set => CRC = value; }
            [DisplayName("DevNum")]
            [Category("Common Parameter")]
            public UInt16 _DevNum { get => DevNum; set => DevNum = value; }
            [DisplayName("IntSensorSensivity")]
            [Category("Common Parameter")]
            public float _IntSensorSensivity { get => IntSensorSensivity; set => IntSensorSensivity = value; }
            [DisplayName("ExtSensCor")]
            [Category("Common Parameter")]
            public float _ExtSensCor { get => ExtSensCor; set => ExtSensCor = value; }
            [DisplayName("AExChCor")]
            [Category("Common Parameter")]
            public float _AExChCor { get => AExChCor; set => AExChCor = value; }
            [DisplayName("VExChCor")]
            [Category("Common Parameter")]
            public float _VExChCor { get => VExChCor; set => VExChCor = value; }
            [DisplayName("SExChCor")]
            [Category("Common Parameter")]
            public float _SExChCor { get => SExChCor; set => SExChCor = value; }
            [DisplayName("AInChCor")]
            [Category("Common Parameter")]
            public float _AInChCor { get => AInChCor; set => AInChCor = value; }
            [DisplayName("VInChCor")]
            [Category("Common Parameter")]
            public float _VInChCor { get => VInChCor; set => VInChCor = value; }
            [DisplayName("SInChCor")]
            [Category("Common Parameter")]
            public float _SInChCor { get => SInChCor; set => SInChCor = value; }
            [DisplayName("PhA_Shft")]
            [Category("Common Parameter")]
            public float _PhA_Shft { get => PhA_Shft; set => PhA_Shft = value; }
            [DisplayName("PhV_Shft")]
            [Category("Common Parameter")]
            public float _PhV_Shft { get => PhV_Shft; set => PhV_Shft = value; }
            [DisplayName("PhS_Shft")]
            [Category("Common Parameter")]
            public float _PhS_Shft { get => PhS_Shft; set => PhS_Shft = value; }
            [DisplayName("BrdMCK")]
            [Category("Common Parameter")]
            public uint _BrdMCK { get => BrdMCK; set => BrdMCK = value; }

            /// <summary>
            ///  Каналы
            /// </summary>
            [DisplayName("CD_Offset")]
            [Category("Channel Characters")]
            public UInt16[] _CD_Offset { get => CD_Offset; set => CD_Offset = value; }
            [DisplayName("Noise_PtoP")]
            [Category("Channel Characters")]
            public UInt16[] _Noise_PtoP { get => Noise_PtoP; set => Noise_PtoP = value; }
            [DisplayName("CD_Ampl")]
            [Category("Channel Characters")]
            public T_TransCh[] _CD_Ampl { get => CD_Ampl; set => CD_Ampl = value; }
            /// <summary>
            /// Each get allocates a new 3 x 33 array and copies CD_Ampl into it row by row, so
            /// element [i, j] comes from index i*33 + j; for example, row 2, column 5 is element
            /// 71. Edits to the returned array do not reach the struct until that array is assigned
            /// back through the setter. Unlike the flat property, this view has no DisplayName or
            /// Category.
            /// </summary>
            public T_TransCh[,] _CD_Ampl2
            {
                get
                {
                    T_TransCh[,] Массив = new T_TransCh[3, 33];
                    for (int i = 0; i < 3; i++) // 6 датчиков + 3 возд.кан
                        for (int j = 0; j < 33; j++)
                            Массив[i, j] = CD_Ampl[i * 33 + j];

                    return Массив;
                }
                // Reads value[i, j] for i < 3 and j < 33, so an array with fewer rows or columns
                // throws IndexOutOfRangeException and any extra cells are ignored. Because CD_Ampl
                // is a shared reference, calling the setter on a copy of the struct also changes
                // the data seen by the original.
                set
                {
                    // The setter writes element by element into the existing CD_Ampl array, so the
                    // struct must come from marshalling or have that array assigned first.
                    for (int i = 0; i < 3; i++) // 6 датчиков + 3 возд.кан
                        for (int j = 0; j < 33; j++)
                            CD_Ampl[i * 33 + j] = value[i, j];

                }
            }

            [DisplayName("CD_Phase")]
            [Category("Channel Characters")]
            public Int16[] _CD_Phase { get => CD_Phase; set => CD_Phase = value; }
            /// <summary>
            /// Unpacks CD_Phase as three blocks of 250, each holding 10 rows of 25, using index k +
            /// 25*j + 250*i. For example, [1, 2, 3] reads element 3 + 50 + 250 = 303, and the last
            /// cell [2, 9, 24] reads element 749, the final one of 750.
            /// </summary>
            public Int16[,,] _CD_Phase3
            {
                get
                {
                    Int16[,,] Массив = new Int16[3, 10, 25];

                    for (int i = 0; i < 3; i++)
                        for (int j = 0; j < 10; j++)
                            for (int k = 0; k < 25; k++)
                                Массив[i, j, k] = CD_Phase[k + 25 * j + 250 * i];

                    return Массив;
                }
                // Writes through the same index formula, so value must be at least 3 x 10 x 25,
                // and CD_Phase must already hold its 750 elements.
                set
                {
                    for (int i = 0; i < 3; i++)
                        for (int j = 0; j < 10; j++)
                            for (int k = 0; k < 25; k++)
                                CD_Phase[k + 25 * j + 250 * i] = value[i, j, k];

                }
            }
            [DisplayName("S_AC_M_Point")]
            [Category("Channel Characters")]
            public T_ACPoint[] _S_AC_M_Point { get => S_AC_M_Point; set => S_AC_M_Point = value; }
            [DisplayName("V_AC_M_Point")]
            [Category("Channel Characters")]
            public T_ACPoint[] _V_AC_M_Point { get => V_AC_M_Point; set => V_AC_M_Point = value; }
            [DisplayName("A_AC_M_Point")]
            [Category("Channel Characters")]
            public T_ACPoint[] _A_AC_M_Point { get => A_AC_M_Point; set => A_AC_M_Point = value; }
            [DisplayName("AFC")]
            [Category("Channel Characters")]
            public T_CalPoint[] _AFC { get => AFC; set => AFC = value; }
            /// <summary>
            /// Rows of 25 are laid end to end, so [i, j] maps to AFC[i*25 + j]; for example, row 1,
            /// column 0 is element 25. The get returns a new array each time, so changes must go
            /// back through the setter.
            /// </summary>
            public T_CalPoint[,] _AFC2
            {
                get
                {
                    T_CalPoint[,] L_AFC = new T_CalPoint[3, 25];
                    for (int i = 0; i < 3; i++)
                        for (int j = 0; j < 25; j++)
                            L_AFC[i, j] = AFC[i * 25 + j];
                    return L_AFC;
                }
                set
                {
                    for (int i = 0; i < 3; i++)
                        for (int j = 0; j < 25; j++)
                            AFC[i * 25 + j] = value[i, j];
                }
            }
            // дискретное заполняется при выполнении расчёта коэффициентов
            [DisplayName("FilterFreq")]
            [Category("Channel Characters")]
            public Int16[] _FilterFreq { get => FilterFreq; set => FilterFreq = value; }
            [DisplayName("CalibrFreq")]
            [Category("Channel Characters")]
            public Int16[] _CalibrFreq { get => CalibrFreq; set => CalibrFreq = value; }
        }

        /* -------- for V4  -------- */
        public struct TServConst_V4
        {
            /// <summary>
            /// No StructLayout attribute is given, so the default sequential layout with default
            /// packing applies, unlike the Pack = 4 V1 block. The declaration order is still the
            /// byte order, with CRC first and CRC2 last.
            /// </summary>
            private UInt16 CRC;
            /// <summary>
            /// The correction and phase-shift arrays of this block, eight in all, are sized by
            /// MaxCountChan_V4 (4), so each holds one value per channel rather than the single
            /// value the V1 block stores.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = V4_Const.MaxCountChan_V4)]
            private float[] AInChCor;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = V4_Const.MaxCountChan_V4)]
            private float[] VInChCor;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = V4_Const.MaxCountChan_V4)]
            private float[] SInChCor;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = V4_Const.MaxCountChan_V4)]
            private float[] ExtSensCor;      // указывается отдельно для каждого канала, т.к. д.б. подогнан под ноль в процессе производства

            private UInt16 DevNum;
            private UInt32 BrdMCK;


            /// <summary>
            /// The 14 entries here match V4_Const.VC_Amount, but they are written as a literal, so
            /// the two must be kept equal by hand.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            private UInt16[] CD_Offset;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            private UInt16[] Noise_PtoP;
            /// <summary>
            /// The sizes are literals that equal V4_Mark times the view shapes: 12 x 33 = 396 here,
            /// 12 x 10 x 25 = 3000 for CD_Phase and CPP, and 12 x 25 = 300 for AFC. The views loop
            /// on V4_Mark, so changing that constant alone makes them run past or stop short of
            /// these arrays.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 396)]
            private T_TransCh[] CD_Ampl;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3000)]
            private Int16[] CD_Phase;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3000)]
            private T_CalPoint[] CPP;
            /// <summary>
            /// Sized with V1_Const.NumFilterFreq; both constant classes set it to 10, so the filter
            /// table is the same length in both blocks.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = V1_Const.NumFilterFreq)]
            private Int16[] FilterFreq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            private Int16[] CalibrFreq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 300)]
            private T_CalPoint[] AFC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = V4_Const.MaxCountChan_V4)]
            private float[] PhA_Shft;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = V4_Const.MaxCountChan_V4)]
            private float[] PhV_Shft;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = V4_Const.MaxCountChan_V4)]
            private float[] PhS_Shft;

            /// <summary>
            /// WiFiModule, Board_ver, HighligthSCH, KoefY, Reserv and CRC2 have no properties, so
            /// nothing outside the struct can read or set them directly; they keep whatever the
            /// struct was filled with, or zero in a default instance.
            /// </summary>
            private UInt32 WiFiModule;          // 0 - нет модуля WiFi
            // 1 - есть модуль WiFi
            private UInt32 Board_ver;           // Контроллер 1.0
            // Контроллер 2.0
            // Контроллер 2.1
            private UInt32 HighligthSCH;        // номер канала для выделенного отображения (0..11), -1 - отказ от выделения
            private float KoefY;            // положение следящей оси для сжатия (0.1..0.9), по умолчанию 0.75
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 84)]
            private char[] Reserv;           // заполнить 0
            private UInt16 CRC2;

            [DisplayName("CRC")]
            [Category("Common Parameter")]
            public UInt16 _CRC { get => CRC; set => CRC = value; }
            [DisplayName("AInChCor")]
            [Category("Common Parameter")]
            public float[] _AInChCor { get => AInChCor; set => AInChCor = value; }
            [DisplayName("VInChCor")]
            [Category("Common Parameter")]
            public float[] _VInChCor { get => VInChCor; set => VInChCor = value; }
            [DisplayName("SInChCor")]
            [Category("Common Parameter")]
            public float[] _SInChCor { get => SInChCor; set => SInChCor = value; }
            [DisplayName("ExtSensCor")]
            [Category("Common Parameter")]
            public float[] _ExtSensCor { get => ExtSensCor; set => ExtSensCor = value; }
            [DisplayName("DevNum")]
            [Category("Common Parameter")]
            public UInt16 _DevNum { get => DevNum; set => DevNum = value; }
            [DisplayName("BrdMCK")]
            [Category("Common Parameter")]
            public uint _BrdMCK { get => BrdMCK; set => BrdMCK = value; }

            [DisplayName("CD_Offset")]
            [Category("Channel Characters")]
            public UInt16[] _CD_Offset { get => CD_Offset; set => CD_Offset = value; }
            [DisplayName("Noise_PtoP")]
            [Category("Channel Characters")]
            public UInt16[] _Noise_PtoP { get => Noise_PtoP; set => Noise_PtoP = value; }
            [DisplayName("CD_Ampl")]
            [Category("Channel Characters")]
            public T_TransCh[] _CD_Ampl { get => CD_Ampl; set => CD_Ampl = value; }
            /// <summary>
            /// Same row-major unpacking as the V1 view but with V4_Mark (12) rows of 33. Row 11,
            /// column 32 reads element 11*33 + 32 = 395, the last of 396.
            /// </summary>
            public T_TransCh[,] _CD_Ampl2
            {
                get
                {
                    T_TransCh[,] Массив = new T_TransCh[V4_Const.V4_Mark, 33];
                    for (int i = 0; i < V4_Const.V4_Mark; i++) // 6 датчиков + 3 возд.кан
                        for (int j = 0; j < 33; j++)
                            Массив[i, j] = CD_Ampl[i * 33 + j];

                    return Массив;
                }
                // Needs value to be at least 12 x 33 and CD_Ampl to be already allocated, because
                // it writes into the existing array.
                set
                {
                    for (int i = 0; i < V4_Const.V4_Mark; i++) // 6 датчиков + 3 возд.кан
                        for (int j = 0; j < 33; j++)
                            CD_Ampl[i * 33 + j] = value[i, j];

                }
            }
            [DisplayName("CD_Phase")]
            [Category("Channel Characters")]
            public Int16[] _CD_Phase { get => CD_Phase; set => CD_Phase = value; }
            /// <summary>
            /// Index k + 25*j + 250*i over 12 blocks. The last cell [11, 9, 24] reads element 2750
            /// + 225 + 24 = 2999, the final one of 3000.
            /// </summary>
            public Int16[,,] _CD_Phase3
            {
                get
                {
                    Int16[,,] Массив = new Int16[V4_Const.V4_Mark, 10, 25];

                    for (int i = 0; i < V4_Const.V4_Mark; i++)
                        for (int j = 0; j < 10; j++)
                            for (int k = 0; k < 25; k++)
                                Массив[i, j, k] = CD_Phase[k + 25 * j + 250 * i];

                    return Массив;
                }
                set
                {
                    for (int i = 0; i < V4_Const.V4_Mark; i++)
                        for (int j = 0; j < 10; j++)
                            for (int k = 0; k < 25; k++)
                                CD_Phase[k + 25 * j + 250 * i] = value[i, j, k];

                }
            }
            [DisplayName("CPP")]
            [Category("Channel Characters")]
            public T_CalPoint[] _CPP { get => CPP; set => CPP = value; }
            /// <summary>
            /// Gives CPP the same 12 x 10 x 25 shape and index formula as _CD_Phase3, but each cell
            /// is a Freq/AVolt pair. For example, [4, 0, 7] reads element 7 + 0 + 1000 = 1007.
            /// </summary>
            public T_CalPoint[,,] _CPP3
            {
                get
                {
                    T_CalPoint[,,] Массив = new T_CalPoint[V4_Const.V4_Mark, 10, 25];

                    for (int i = 0; i < V4_Const.V4_Mark; i++)
                        for (int j = 0; j < 10; j++)
                            for (int k = 0; k < 25; k++)
                                Массив[i, j, k] = CPP[k + 25 * j + 250 * i];

                    return Массив;
                }
                // Writes every cell back into the existing CPP array, so value must be at least 12
                // x 10 x 25.
                set
                {
                    for (int i = 0; i < V4_Const.V4_Mark; i++)
                        for (int j = 0; j < 10; j++)
                            for (int k = 0; k < 25; k++)
                                CPP[k + 25 * j + 250 * i] = value[i, j, k];

                }
            }
            // дискретное заполняется при выполнении расчёта коэффициентов
            [DisplayName("FilterFreq")]
            [Category("Channel Characters")]
            public Int16[] _FilterFreq { get => FilterFreq; set => FilterFreq = value; }
            [DisplayName("CalibrFreq")]
            [Category("Channel Characters")]
            public Int16[] _CalibrFreq { get => CalibrFreq; set => CalibrFreq = value; }
            /// <summary>
            /// In this struct the 2D view is the only accessor for AFC, and it carries the display
            /// name AFC itself. Index j + 25*i puts row 11, column 24 at element 299, the last of
            /// 300.
            /// </summary>
            [DisplayName("AFC")]
            [Category("Channel Characters")]
            public T_CalPoint[,] _AFC2
            {
                get
                {
                    T_CalPoint[,] L_AFC = new T_CalPoint[V4_Const.V4_Mark, 25];

                    for (int i = 0; i < V4_Const.V4_Mark; i++)
                        for (int j = 0; j < 25; j++)
                            L_AFC[i, j] = AFC[j + 25 * i];

                    return L_AFC;
                }
                // Reads value[i, j] for i < 12 and j < 25; a smaller array throws, and AFC must
                // already exist.
                set
                {
                    for (int i = 0; i < V4_Const.V4_Mark; i++)
                        for (int j = 0; j < 25; j++)
                            AFC[j + 25 * i] = value[i, j];
                }
            }
            [DisplayName("PhA_Shft")]
            [Category("Channel Characters")]
            public float[] _PhA_Shft { get => PhA_Shft; set => PhA_Shft = value; }
            [DisplayName("PhV_Shft")]
            [Category("Channel Characters")]
            public float[] _PhV_Shft { get => PhV_Shft; set => PhV_Shft = value; }
            [DisplayName("PhS_Shft")]
            [Category("Channel Characters")]
            public float[] _PhS_Shft { get => PhS_Shft; set => PhS_Shft = value; }
        }

        /// <summary>
        /// Four 32-bit fields, 16 bytes with no padding under Pack = 4. It forms the first field of
        /// THarmonicasTable.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct THdr_V1
        {  // Производственные константы прибора
            public UInt32 ID;
            public UInt32 ver; // Версия таблицы, по умолчанию = 1
            public UInt32 size; // размер таблицы
            public UInt32 CRC;	// контрольная сумма
        }

        /// <summary>
        /// No StructLayout attribute is given, so default sequential layout applies. The header
        /// comes first, then three public counters, a 62-word reserve and the point array. The
        /// counters are plain fields rather than properties, so they carry no display attributes.
        /// </summary>
        public struct THarmonicasTable
        {
            public THdr_V1 HT_Hdr;
            public UInt32 NumAxis;        // (0..2) для линейных и (0..n) для объёмных фигур
            public UInt32 NumPoint;       // (0..15)
            public UInt32 UserNumber;     // Заводской номер пользователя
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 62)]
            private UInt32[] Reserv;      // заполняется 0
            /// <summary>
            /// 45 elements, NumHarmAxis (3) times NumHarmPoints (15), stored point by point with
            /// the axes of each point next to each other.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (V1_Const.NumHarmAxis * V1_Const.NumHarmPoints)) ]
            private THarmPoint[] VectPoint;
            public THarmPoint[] _VectPoint { get => VectPoint; set => VectPoint = value; }
            /// <summary>
            /// Element [i, j] comes from VectPoint[i*3 + j], where i is the point and j the axis;
            /// for example, point 4, axis 2 is element 14. Each get allocates a new array and fills
            /// only axis columns 0 to 2 of each row.
            /// </summary>
            public THarmPoint[,] VectPoint2
            {
                get
                {
                    THarmPoint[,] L_VectPoint = new THarmPoint[V1_Const.NumHarmPoints, 4];
                    for (int i = 0; i < V1_Const.NumHarmPoints; i++)
                        for (int j = 0; j < V1_Const.NumHarmAxis; j++)
                            L_VectPoint[i, j] = VectPoint[i * V1_Const.NumHarmAxis + j];
                    return L_VectPoint;
                }
                // Reads value[i, j] for i < 15 and j < 3, so value needs at least 15 rows and 3
                // columns, and VectPoint must already hold 45 elements.
                set
                {
                    for (int i = 0; i < V1_Const.NumHarmPoints; i++)
                        for (int j = 0; j < V1_Const.NumHarmAxis; j++)
                            VectPoint[i * V1_Const.NumHarmAxis + j] = value[i, j];
                }
            }
        }

        public static class Const
        {
            public const int DeviceID_V1 = 200;
            public const int DeviceID_V4 = 240;
        }
        // V1.0

        public static class V1_Const
        {
            // Ряд констант
            public const int NumMemsPoint = 6;	// пар точек в таблице по каждому каналу 
            /// <summary>
            /// The point-count constants here are plain ints; any constant used as a SizeConst
            /// argument must stay const.
            /// </summary>
            public const int NumAmplPoint = 25;	// точек в таблице амплитудной характеристики 
            public const int NumPhasePoint = 25;	// точек в таблице "постоянной" подфазовой регулировки 
            public const int RealNumPhaseCFPoint = 17;

            /// <summary>
            /// This is the one V1_Const value that the V4 block also uses for its FilterFreq size.
            /// </summary>
            public const int NumFilterFreq = 10;	// количество фильтров нижних частот 
            public const int NumCalInterval = 32; // количество точек переменной подфазовой регулировки частотного диапазона
            public const int MaxNumFRPoints = 25;	// максимальное число точек частотной характеристики

            // этот дефайн имеет смысл только в режиме просмотра
            // при записи предыдущих версий всегда используем реальное значение количества каналов,
            // для новых версий всегда NumMemsPoint

            // Для оси Х количество каналов  = 6
            // Для оси Y количество каналов  = 3
            // Для оси Z количество каналов  = 3
            public const int NumHarmAxis = 3; // количество осей - 3

            // Для оси Х количество юстировочных = 5
            // Для оси Y количество юстировочных = 5
            // Для оси Z количество юстировочных = 5
            public const int NumHarmPoints = 15; // число юстировочных = 15.


            /// <summary>
            /// Both constant classes define DefValue and V1_HarmTable_ver with the same values.
            /// </summary>
            public const int DefValue = 0;			// значение по умолчанию

            public const int V1_HarmTable_ver = 1;	// версия таблицы = 1

            // номера каналов
            public const int VC_A = 0;
            /// <summary>
            /// Channel numbers run from 0 to 7 as ints, while VC_None below is the only uint.
            /// </summary>
            public const int VC_V = 1;
            public const int VC_S = 2;
            public const int VC_Mark = 3;
            public const int VC_TST_SIN = 4;
            public const int VC_Ref = 5;
            public const int VC_Amount = 6;
            public const int VC_TST_Mark = 7;
            /// <summary>
            /// Equal to uint.MaxValue, far outside the 0 to 7 range of the other channel numbers.
            /// </summary>
            public const uint VC_None = 0xFFFFFFFF;

            public const uint V1_HarmTable_ID = 0x31565448;	// 'HTV1'
        }


        // V4.0
        public static class V4_Const
        {
            // Ряд констант
            public const int NumMemsPoint = 6;	// пар точек в таблице по каждому каналу 
            public const int NumAmplPoint = 25;	// точек в таблице амплитудной характеристики 
            public const int NumPhasePoint = 25;	// точек в таблице "постоянной" подфазовой регулировки 
            public const int RealNumPhaseCFPoint = 17;

            public const int NumFilterFreq = 10;	// количество фильтров нижних частот 
            public const int NumCalInterval = 32; // количество точек переменной подфазовой регулировки частотного диапазона
            public const int MaxNumFRPoints = 25;	// максимальное число точек частотной характеристики

            // этот дефайн имеет смысл только в режиме просмотра
            // при записи предыдущих версий всегда используем реальное значение количества каналов,
            // для новых версий всегда NumMemsPoint
            public const int V4_Mark = 12;				// для V 4.0
            /// <summary>
            /// 4 is also the number of channel numbers in each of the A, V and S groups below.
            /// V4_Mark (12), just above, sets the row count of every V4 multi-dimensional view.
            /// </summary>
            public const int MaxCountChan_V4 = 4;		// Для V 4.0

            /* 
             Оси номер канала;
	             Для оси Х количество каналов  = 6
	             Для оси Y количество каналов  = 3
	             Для оси Z количество каналов  = 3
            */
            public const int NumHarmAxis = 3; // количество осей - 3
            /*
             Оси номер юстировочной точки;
	             Для оси Х количество юстировочных = 5
	             Для оси Y количество юстировочных = 5
	             Для оси Z количество юстировочных = 5
            */
            public const int NumHarmPoints = 15; // число юстировочных = 15.


            public const int DefValue = 0;			// значение по умолчанию

            public const int V1_HarmTable_ver = 1;	// версия таблицы

            // номера каналов
            public const int VC_A1 = 0;
            /// <summary>
            /// Numbers run in blocks of four: A1 to A4 are 0 to 3, V1 to V4 are 4 to 7, and S1 to
            /// S4 are 8 to 11. So group g (A = 0, V = 1, S = 2) and index n give 4g + n - 1; for
            /// example, S2 = 4*2 + 1 = 9.
            /// </summary>
            public const int VC_A2 = 1;
            public const int VC_A3 = 2;
            public const int VC_A4 = 3;
            public const int VC_V1 = 4;
            public const int VC_V2 = 5;
            public const int VC_V3 = 6;
            public const int VC_V4 = 7;
            public const int VC_S1 = 8;
            public const int VC_S2 = 9;
            public const int VC_S3 = 10;
            public const int VC_S4 = 11;
            /// <summary>
            /// Equal to V4_Mark (12), the count of the A, V and S channel numbers before it.
            /// </summary>
            public const int VC_Mark = 12;
            public const int VC_TST_SIN = 13;
            /// <summary>
            /// Matches the 14-entry CD_Offset and Noise_PtoP arrays of the V4 block.
            /// </summary>
            public const int VC_Amount = 14;
        }

        /// <summary>
        /// Two floats, 8 bytes under the default sequential layout; THarmPoint holds three of
        /// these.
        /// </summary>
        public struct TVector
        {
            public float A;
            public float Ph;
        }

        /// <summary>
        /// Three TVector pairs plus one float, seven floats or 28 bytes, repeated 45 times in
        /// THarmonicasTable.VectPoint.
        /// </summary>
        public struct THarmPoint
        {
            public TVector H1;
            public TVector H2;
            public TVector H3;
            public float CircleFreq; // окружная частота
        }
    }
}
