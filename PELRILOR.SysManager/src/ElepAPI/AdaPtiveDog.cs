/*
 * Managed layouts of the hardware key's data blocks, built for marshaling to and from native code.
 * Register reads KEY_READONLYDATA to check the key version, the product ID and the seat limits.
 * KEY_UPGRADEDATA places the user area, the writeable block, the read-only block and the private
 * key at fixed byte offsets inside one buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace ElepAPI
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto), Serializable]
    public struct KEY_READONLYDATA
    {
        // Fields
        public long lVersion;
        /// <summary>
        /// ByValTStr buffers hold SizeConst characters including the terminator, so a longer string
        /// is cut to 49 characters here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string szUserID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string szProductID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string szAgentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string szProductVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string szOEMVersion;
        public DateTime ProdDateTime;
        /// <summary>
        /// Unmarshaling always yields a 10-element array; Register reads entry 0 as the WindowForm
        /// limit and entry 1 as the Browser limit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public long[] lWarrants;
    }

    /// <summary>
    /// Fixed 2496-byte image: 128 bytes of UserInfo at 0, the writeable block from 0x80, the
    /// read-only block from 0x480, and 320 PRIKEY bytes at 0x880, which ends exactly at 2496; each
    /// of the two blocks gets 1024 (0x400) bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 2496, CharSet = CharSet.Auto),Serializable]
    public struct KEY_UPGRADEDATA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 320), FieldOffset(0x880)]
        public byte[] PRIKEY;
        [FieldOffset(0x80)]
        public KEY_WRITEABLEDATA WriteableData;
        [FieldOffset(0), MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x80)]
        private byte[] UserInfo;
        [FieldOffset(0x480)]
        public KEY_READONLYDATA ReadOnlyData;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto), Serializable]
    public struct KEY_WRITEABLEDATA
    {
        // Fields
        public long lActive;
        public DateTime ActiveDateTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string szProductID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string szUserID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string szUserName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string szAgentID;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto), Serializable]
    public struct updateStruct
    {
        public KEY_READONLYDATA data_ReadOnly;

        public KEY_WRITEABLEDATA data_WriteAble;

        public String HID;
    }
}
