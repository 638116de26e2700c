using System;

namespace SIEP
{
    public static partial class SIEP_Class
    {
        /// <summary>
        /// перечень всех комманд поддерживаемых
        /// </summary>
        /// <remarks>
        /// The underlying type is UInt32, so cmd takes 4 bytes in T_SIEP_hdr; each value is
        /// stored as-is in the header and must match the instrument's codes.
        /// </remarks>
        public enum T_SIEP_cmd : UInt32
        {
            SIEPcmd_Ok = 0, // команда выпонена без ошибок
            SIEPcmd_GetFile = 0x77A565D0,// запрос файла с указанным именем и объемом
            SIEPcmd_SndCalibr = 0x452EF120,
            SIEPcmd_GetCalibr = 0x31A4AF4D,
            SIEPcmd_PutFirmware = 0x03138431,// передача файла прошивки и смена всех областей памяти
            SIEPcmd_ReBoot = 0xAAAABBBB,    // перезагрузка модуля
            SIEPcmd_Archive_DEL = 0x6C654441,    // Стереть архив на устройстве
            SIEPcmd_GetStatus = 0x53545367,// SIEP_GetStatus Передача состояния системы
            SIEPcmd_SndStatus = 0x53545373,// SIEP_SetStatus Передача состояния системы
            SIEPcmd_GetDevInf = 0x49654467, // SIEP_GetDevInf информация о системе
            SIEPcmd_SndDevInf = 0x49654473, // SIEP_SetDevInf информация о системе
            SIEPcmd_SndReInitUSB = 0x55495273, // Переинициализация USB порта 
            SIEPcmd_OperError = 0x72724573,// SIEP_OperError ошибки при операциях с файлами
            SIEPcmd_GetStructByID = 0x44495367, // SIEP_GetStructByID Запрос структуры данных
            SIEPcmd_SndStructByID = 0x44495373, // SIEP_SetStructByID посылка структуры данных
            SIEPcmd_GetMasStructByID = 0x49534D67, // SIEP_GetMasStructByID Запрос массива структуры данных
            SIEPcmd_SndMasStructByID = 0x49534D73, // SIEP_SetMasStructByID посылка массива структуры данных
            SIEPcmd_GetZeroLine_V1 = 0x624C5A67, // SIEP_GetZeroLine(не исп с V2000) Запрос нулевых линий
            SIEPcmd_GetAKoef_V1 = 0x624B4167, // SIEP_GetAKoeff(не исп с V2000) Запрос датчиков
            SIEPcmd_GetPhaseChannel_V1 = 0x62435067, // SIEP_GetPhaseChannel(не исп с V2000) Запрос фаз
            SIEPcmd_GetAFC_V1 = 0x62504167,  // SIEP_GetAFC(не исп с V2000) Запрос АЧХ
            SIEPcmd_GetAuto_V1 = 0x62554167,  // SIEP_GetAuto(не исп с V2000) Запрос автовключения
            SIEPcmd_GetCalibrKoef_V1 = 0x624B4367, // SIEP_GetCalibrKoeff(не исп с V2000) Запрос калибровки датчиков
            SIEPcmd_GetVibrationCor = 0x63695667,  // SIEP_GetVibrationCor Запрос таблицы коррекции вибродатчиков
            SIEPcmd_SetZeroLine_V1 = 0x624C5A73,// SIEP_SetZeroLine(не исп с V2000) Запись нулевых линий
            SIEPcmd_SetAKoef_V1 = 0x624B4173, // SIEP_SetAKoeff(не исп с V2000) Запись датчиков
            SIEPcmd_SetPhaseChannel_V1 = 0x62435073,// SIEP_SetPhaseChannel(не исп с V2000) Запись фаз
            SIEPcmd_SetAFC_V1 = 0x62504173, // SIEP_SetAFC(не исп с V2000) Запись АЧХ
            SIEPcmd_SetAuto_V1 = 0x62554173, // SIEP_SetAuto(не исп с V2000) Запись автовключения
            SIEPcmd_SndCalibrKoef_V1 = 0x624B4373,// SIEP_SetCalibrKoeff(не исп с V2000) Запись калибровки датчиков
            SIEPcmd_SndVibrationCor = 0x63695673, // SIEP_SndVibrationCor Запись таблицы коррекции вибродатчиков
            SIEPcmd_SndCmdUnKnown = 0x4B554373,   // SIEP_CmdUnKnow Ответ на неизвестную комманду
            SIEPcmd_SndCmdUnAvailable = 0x41554373,   // SIEP_CmdUnAvailable Ответ на недоступную комманду
            /// <summary>
            /// SIEPcmd_SndError has the same value as SIEPcmd_OperError, so the two names cannot be
            /// told apart once a message is read back.
            /// </summary>
            SIEPcmd_SndError = 0x72724573, // SIEP_OperError/  Команда ошибки
            SIEPcmd_GetScreen_V1 = 0x62635367, // SIEP_GetScreen(не исп с V2000) Запрос заставки
            SIEPcmd_SndScreen_V1 = 0x62635373, // SIEP_SetScreen(не исп с V2000) Запись заставки
            SIEPcmd_RwLoader_V1 = 0x52444C72, // SIEPcmd_RwLoader(не исп с V2000)  Начать работать С ЛОАДЕРОМ
            SIEPcmd_AnswLoader_V1 = 0x52444C61, // SIEPcmd_AnswLoader(не исп с V2000)  Отвечаем ЛОАДЕРУ
            SIEPcmd_Get_FS = 0x53465F67,// SIEP_GetFsData() Передача содержимого файловой системы
            SIEPcmd_Snd_FS = 0x53465F73,// SIEP_SetFsData()
            SIEPcmd_Get_FS_Cashe = 0x53466367,// SIEP_GetFsCashe() Передача содержимого кэша файловой системы
            SIEPcmd_Snd_FS_Cashe = 0x53466373,// SIEP_SetFsCashe()
            SIEPcmd_SaveCurCalibration = 0x43635373,// SIEPcmd_SaveCurCalibration Сохранить текущие калибр. константы, как основные калибровки
            SIEPcmd_UnUsed = 0xFFFFFFFF   // не исп
        }

        /// <summary>
        /// 92 Байт. Идентификационный заголовок для каждого сообщения
        /// </summary>
        /// <remarks>
        /// Layout: seven UInt32 fields (28 bytes), Note (32, so 60), four UInt32 fields (16, so
        /// 76), Reserv (16), giving 92 bytes, the value Create_SIEP writes to Hdr_len.
        /// </remarks>
        public unsafe struct T_SIEP_hdr
        {
            /// <summary>
            /// Идентификатор
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// Версия протокола
            /// </summary>
            public UInt32 ver; // Версия протокола
            /// <summary>
            /// Длина заголовка
            /// </summary>
            public UInt32 Hdr_len;// Длина заголовка
            /// <summary>
            /// Длина данных в сообщении, может быть нулевой( в зависимости от ID)
            /// </summary>
            public UInt32 Dat_len;// Длина данных в сообщении, может быть нулевой( в зависимости от ID)
            /// <summary>
            /// Полная длина сообщения=Hdr_len+Dat_len
            /// </summary>
            public UInt32 FullLen;// Полная длина сообщения=Hdr_len+Dat_len
            /// <summary>
            /// команда SIEP_cmd
            /// </summary>
            public T_SIEP_cmd cmd;// команда SIEP_cmd
            /// <summary>
            /// контрольная сумма данных в сообщении
            /// </summary>
            public UInt32 CRC16_Message;// контрольная сумма данных в сообщении
            /// <summary>
            /// комментарий
            /// </summary>
            public fixed byte Note[SIEP_Const.Note_sz];// комментарий
            /// <summary>
            /// Идентификатор устройства
            /// </summary>
            public UInt32 Device_ID;// Идентификатор устройства
            /// <summary>
            /// Используется для информации и сравнения версий железа
            /// </summary>
            public UInt32 FirmWare_ver;// Используется для информации и сравнения версий железа
            /// <summary>
            /// Используется для информации и сравнения версий железа
            /// </summary>
            public UInt32 Device_Number;// Используется для информации и сравнения версий железа
            public UInt32 ID4;
            /// <summary>
            /// резерв
            /// </summary>
            public fixed byte Reserv[SIEP_Const.Reserv_sz];// резерв
        }

    }
}
