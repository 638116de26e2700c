using System;
using System.Runtime.InteropServices;

namespace Utilites
{
    /// <summary>
    /// Перевод структур в байты и обратно по их маршалируемому представлению
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Байты структуры в маршалируемом представлении (T_SIEP_hdr: 92 байта)
        /// </summary>
        public static byte[] Serialize<T>(T value) where T : struct
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try { Marshal.StructureToPtr(value, handle.AddrOfPinnedObject(), false); }
            finally { handle.Free(); }
            return bytes;
        }

        /// <summary>
        /// Структура из начала массива байтов (массив может быть длиннее структуры)
        /// </summary>
        public static T Deserialize<T>(this byte[] bytes) where T : struct
        {
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try { return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T)); }
            finally { handle.Free(); }
        }
    }
}
