/*
 * Wraps a native hardware-key library, elep.dll, and builds short key operations on top of it.
 * CElepAPI declares the P/Invoke entry points for opening and closing devices, reading and writing
 * the key's internal memory, module counters, update packages, signing and encryption. It also
 * holds the status codes and the memory-layout offsets. Each CElepKey method opens the first
 * device through OpenFirstDevice, makes one or two native calls, and closes the handle again, so
 * no handle outlives a call. Reading key data first has the device sign a random challenge, which
 * is checked against m_PubKey before memory is read. The activation flag is the first 8 bytes of
 * the read-write area: SetActive writes those bytes and IsActive tests them.
 */
using  System;
using System.Text;
using System.Runtime.InteropServices;
using ElepAPI;

namespace ElepAPI
{

    class CElepAPI
    {
        /// <summary>
        /// Both numbers reach ElepOpenFirst only through OpenFirstDevice, so every device open in
        /// this file uses these two values.
        /// </summary>
        protected const UInt32 DEV_MAJ_NUMBER = 0;				// 设备厂商识别号
        protected const UInt32 DEV_MIN_NUMBER = 0;				// 设备应用识别号

        // 设备管理函数		
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepOpenFirst(UInt32 ulDevMajNumber, UInt32 ulDevMinNumber, UInt32 ulPin1, UInt32 ulPin2, UInt32 ulPin3, UInt32 ulPin4, out UInt32 pulHandle);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepOpenNext(UInt32 ulDeviceHandle, out UInt32 pulHandle);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepClose(UInt32 ulDeviceHandle);

        // 内部存储器函数
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepReadMemory(UInt32 ulDeviceHandle, UInt16 usOffset, Byte[] pucBuff, UInt16 usDataLen);

        /// <summary>
        /// The struct overloads let the native side fill or read a KEY_READONLYDATA or
        /// KEY_WRITEABLEDATA in place. The caller passes the struct's marshalled size as the
        /// length, as ReadKey does with Marshal.SizeOf.
        /// </summary>
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepReadMemory(UInt32 ulDeviceHandle, UInt16 usOffset, ref KEY_READONLYDATA pReadOnlyData, UInt16 usDataLen);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepReadMemory(UInt32 ulDeviceHandle, UInt16 usOffset, ref KEY_WRITEABLEDATA pWriteableData, UInt16 usDataLen);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepWriteMemory(UInt32 ulDeviceHandle, UInt16 usOffset, Byte[] pucBuff, UInt16 usDataLen);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepWriteMemory(UInt32 ulDeviceHandle, UInt16 usOffset, ref KEY_READONLYDATA pReadOnlyData, UInt16 usDataLen);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepWriteMemory(UInt32 ulDeviceHandle, UInt16 usOffset, ref KEY_WRITEABLEDATA pWriteableData, UInt16 usDataLen);

        // 功能块函数
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepModuleCheck(UInt32 ulDeviceHandle, UInt16 usModuleIndex);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepModuleDecrease(UInt32 ulDeviceHandle, UInt16 usModuleIndex);

        /// <summary>
        /// UnmanagedType.Bool marshals the flag as a 4-byte Win32 BOOL rather than a single byte.
        /// </summary>
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepModuleSet(UInt32 ulDeviceHandle, UInt16 usModuleIndex, UInt16 usModuleVal, [MarshalAs(UnmanagedType.Bool)] bool bEnableDecrease);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepSeed(UInt32 ulDeviceHandle, UInt16 usModuleIndex, Byte[] pucBuff, UInt32 ulBuffLen, out UInt32 pulSeed1, out UInt32 pulSeed2, out UInt32 pulSeed3, out UInt32 pulSeed4);

        // 升级函数
        // 更新功能模块
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepGenModuleUpdate(UInt32 ulDeviceHandle, UInt32 ulTargetSN1, UInt32 ulTargetSN2, UInt16 usModuleIndex, UInt16 usModuleVal, [MarshalAs(UnmanagedType.Bool)] bool bEnableDecrease, out UInt32 pulUpdateCode1, out UInt32 pulUpdateCode2, out UInt32 pulUpdateCode3, out UInt32 pulUpdateCode4);

        // 更新存储块
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepGenMemoryUpdate(UInt32 ulDeviceHandle, UInt32 ulTargetSN1, UInt32 ulTargetSN2, Byte[] pucContent, Byte[] pucUpdateBlock);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepGenMemoryUpdate(UInt32 ulDeviceHandle, UInt32 ulTargetSN1, UInt32 ulTargetSN2, ref KEY_UPGRADEDATA UpgradeData, Byte[] pucUpdateBlock);

        // 升级包更新
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepModuleUpdate(UInt32 ulDeviceHandle, UInt32 ulUpdateCode1, UInt32 ulUpdateCode2, UInt32 ulUpdateCode3, UInt32 ulUpdateCode4);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepMemoryUpdate(UInt32 ulDeviceHandle, Byte[] pucUpdateBlock);

        // 算法函数
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepSign(UInt32 ulDeviceHandle, Byte[] pucContent, UInt32 ulLen, Byte[] pucSignature);

        /// <summary>
        /// No device handle is taken; the public key travels in the first buffer, so this check
        /// runs entirely on the host. ReadKey passes the 132-byte m_PubKey here.
        /// </summary>
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepVerifySign(byte[] pucprotectedKey,  Byte[] pucContent, UInt32 ulLen, Byte[] pucSignature);
        
        /// <summary>
        /// The length is passed by ref so the native call both reads the caller's value and writes
        /// a value back into it.
        /// </summary>
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepEncrypt(UInt32 ulDeviceHandle, UInt16 usModuleIndex, Byte[] pucPlainBuff, UInt32 ulPlainLen, Byte[] pucCipherBuff, ref UInt32 pulCipherLen);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepDecrypt(UInt32 ulDeviceHandle, UInt16 usModuleIndex, Byte[] pucCipherBuff, UInt32 ulCipherLen, Byte[] pucPlainBuff, ref UInt32 pulPlainLen);

        // 其他函数
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepChangePin(UInt32 ulDeviceHandle, UInt32 ulPin1, UInt32 ulPin2, UInt32 ulPin3, UInt32 ulPin4);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepGetDeviceSN(UInt32 ulDeviceHandle, out UInt32 pulDeviceSN1, out UInt32 pulDeviceSN2);

        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepGetDeveloperNumber(UInt32 ulDeviceHandle, out UInt32 pulDeveloperNumber1, out UInt32 pulDeveloperNumber2);

        // 获取版本号
        [DllImport(@".\elep.dll")]
        protected static extern UInt32 ElepGetLibVersion();


        // 打开设备
        protected static UInt32 OpenFirstDevice(out UInt32 uDeviceHandle)
        {
            // The four PIN arguments are all passed as zero. Any nonzero return, or any value
            // other than ELEP_SUCCESS, means no handle was opened.
            return ElepOpenFirst(DEV_MAJ_NUMBER, DEV_MIN_NUMBER, 0, 0, 0, 0, out uDeviceHandle);
        }

        
        // 获取当前API版本号
        public static UInt32 APIVersion
        {
            // No caching is done; each read calls into the library again.
            get { return ElepGetLibVersion(); }
        }

        // 获取随机数
        protected static void GetRandomData(Byte[] pucRandom)
        {
            
            // Fills the caller's whole array in place, whatever its length; ReadKey passes a
            // 20-byte challenge. If creating or using the cryptographic generator throws, every
            // byte is instead set to the low 8 bits of the current tick count.
            try
            {
                System.Security.Cryptography.RNGCryptoServiceProvider Gen = new System.Security.Cryptography.RNGCryptoServiceProvider();
                Gen.GetBytes(pucRandom);
            }
            catch
            {
                for (UInt32 i = 0; i < pucRandom.Length; i++)
                {
                    pucRandom[(int)i] = (byte)DateTime.Now.Ticks;
                    
                }
            }
        }
        
        // 返回值错误码	
        public static UInt32 ELEP_SUCCESS = 0x80000000;
        /// <summary>
        /// Success is 0x80000000, not zero, and every code listed here has that high bit set, so a
        /// result must be compared with ELEP_SUCCESS rather than tested for zero.
        /// </summary>
        public static UInt32 ELEP_INVALID_PARAMETER = 0x80000001;
        public static UInt32 ELEP_INSUFFICIENT_BUFFER = 0x80000002;
        public static UInt32 ELEP_NOT_ENOUGH_MEMORY = 0x80000003;
        public static UInt32 ELEP_INVALID_DEVICE_HANDLE = 0x80000004;
        public static UInt32 ELEP_COMM_ERROR = 0x80000005;
        public static UInt32 ELEP_INVALID_SHARE_MODE = 0x80000006;
        public static UInt32 ELEP_UNSUPPORTED_OS = 0x80000007;
        public static UInt32 ELEP_ENUMERATE_DEVICE_FAILED = 0x80000008;
        public static UInt32 ELEP_NO_MORE_DEVICE = 0x80000009;
        public static UInt32 ELEP_INVALID_MODULE = 0x8000000A;

        public static UInt32 ELEP_NOT_RTL_DEVICE = 0x80000024;
        public static UInt32 ELEP_NOT_MASTER_DEVICE = 0x80000025;
        public static UInt32 ELEP_NOT_USER_DEVICE = 0x80000026;
        public static UInt32 ELEP_CLOSE_DEVICE_FAILED = 0x80000067;

        public static UInt32 ELEP_VERIFY_SIGNATURE_ERROR = 0x80000068;

        public static UInt32 ELEP_ERROR_HW_ERROR = 0x80010001;
        public static UInt32 ELEP_ERR_INVALID_PASSWORD = 0x80010002;
        public static UInt32 ELEP_ERR_OPT = 0x80010003;
        public static UInt32 ELEP_ERR_INVALID_ADDR_OR_SIZE = 0x80010004;
        public static UInt32 ELEP_ERR_DECREASE = 0x80010005;
        public static UInt32 ELEP_ERR_NO_PRIVILEGE = 0x80010006;
        public static UInt32 ELEP_ERR_EXPIRE = 0x80010007;
        public static UInt32 ELEP_INVALID_UPDATE_PKG = 0x80010008;
        public static UInt32 ELEP_ERR_INVALID_STATE = 0x80010009;


        // 密钥包结构定义
        // Key Header: 0x0000--0x007F
        // ReadWriteable Data: 0x0080--0x0480
        // ReadOnly Data: 0x0480--0x0880
        // PrivateKey: 0x0880--0x09C0
        // Module--------Temp----------Other: 0x09C0--0x0CFA

        // Authenticaltion Module
        // Decrease Module
        // Extend Module
        // PortMask..
        // Time Module: 0x0CFA--0x0D26

        public static UInt32 ELEP_RSA_PUB_KEY_LEN = 132;
        /// <summary>
        /// These lengths agree with the layout above: the private-key region 0x0880 to 0x09C0 spans
        /// 0x140, which is 320 bytes. The public-key length of 132 matches the size of m_PubKey,
        /// and the 128-byte signature length sizes the buffers ReadKey passes to ElepSign.
        /// </summary>
        public static UInt32 ELEP_RSA_PRI_KEY_LEN = 320;
        public static UInt32 ELEP_LENGTH_SIGNATURE = 128;

        public static UInt32 ELEP_LENGTH_MEMORY_UPDATE_IN = 2496;
        public static UInt32 ELEP_LENGTH_MEMORY_UPDATE_OUT = 3968;

        /// <summary>
        /// These offsets repeat the layout comment above and are cast to UInt16 before being passed
        /// as native offsets. The read-write area (0x0080 to 0x0480) and the read-only area (0x0480
        /// to 0x0880) are each 1024 bytes.
        /// </summary>
        public static UInt32 ELEP_ADDR_USERINFO = 0x0000;
        public static UInt32 ELEP_ADDR_READWRITEDATA = 0x0080;
        public static UInt32 ELEP_ADDR_READONLYDATA = 0x0480;
        public static UInt32 ELEP_ADDR_PRIKEY = 0x0880;
        public static UInt32 ELEP_ADDR_MOUDLES = 0x09C0;
    }


    /// <summary>
    /// Each operation is a self-contained open, work and close sequence, and most return the native
    /// status code for the caller to compare with ELEP_SUCCESS.
    /// </summary>
    class CElepKey : CElepAPI
    {
        //公钥（需替换为加密锁对应的公钥）
        private static Byte[] m_PubKey = new Byte[132];


        // 读取密钥信息（制定密钥包内容）
        public static UInt32 ReadKey(ref KEY_READONLYDATA pReadOnlyData)
        {
            UInt32 ulDeviceHandle;
            UInt32 uRet;

            Byte[] pucRandom = new Byte[20];
            Byte[] pucSignature = new Byte[CElepAPI.ELEP_LENGTH_SIGNATURE];

            // 打开设备			
            uRet = OpenFirstDevice(out ulDeviceHandle);
            // A failed open leaves no handle, so the method returns without calling ElepClose.
            if (uRet != CElepAPI.ELEP_SUCCESS)
            {
                return uRet;
            }
            // 验证加密锁
            GetRandomData(pucRandom);
            // The device signs the fresh random challenge into the 128-byte buffer, and
            // ElepVerifySign checks that signature with m_PubKey. The verify status decides
            // whether to continue; on mismatch the handle is closed and that status is returned
            // before any memory is read.
            uRet = ElepSign(ulDeviceHandle, pucRandom, (UInt32)pucRandom.Length, pucSignature);
            uRet = ElepVerifySign(m_PubKey, pucRandom, (UInt32)pucRandom.Length, pucSignature);
            if (uRet != CElepAPI.ELEP_SUCCESS)
            {
                ElepClose(ulDeviceHandle);                
                return uRet;
            }

            // 读取内部存储器				
            uRet = ElepReadMemory(ulDeviceHandle, (UInt16)CElepAPI.ELEP_ADDR_READONLYDATA, ref pReadOnlyData, (UInt16)System.Runtime.InteropServices.Marshal.SizeOf(pReadOnlyData));
            
            // 关闭设备	
            ElepClose(ulDeviceHandle);

            // The read status is returned only after ElepClose, so the handle is released whether
            // or not the read succeeded.
            return uRet;
        }

        // 激活加密锁
        // 读取内部存储器（读写数据区数据）
        public static UInt32 ReadKey(ref KEY_WRITEABLEDATA pWriteableData)
        {
            // Follows the same challenge, check and close order as the read-only overload. The
            // struct is filled from ELEP_ADDR_READWRITEDATA, whose first 8 bytes are also the
            // activation flag used by IsActive and SetActive.
            UInt32 ulDeviceHandle;
            UInt32 uRet;

            Byte[] pucRandom = new Byte[20];
            Byte[] pucSignature = new Byte[CElepAPI.ELEP_LENGTH_SIGNATURE];

            // 打开设备			
            uRet = OpenFirstDevice(out ulDeviceHandle);
            if (uRet != CElepAPI.ELEP_SUCCESS)
            {
                return uRet;
            }

            // 验证加密锁
            GetRandomData(pucRandom);
            uRet = ElepSign(ulDeviceHandle, pucRandom, (UInt32)pucRandom.Length, pucSignature);
            uRet = ElepVerifySign(m_PubKey, pucRandom, (UInt32)pucRandom.Length, pucSignature);
            if (uRet != CElepAPI.ELEP_SUCCESS)
            {
                ElepClose(ulDeviceHandle);
                return uRet;
            }

            // 读取内部存储器				
            uRet = ElepReadMemory(ulDeviceHandle, (UInt16)CElepAPI.ELEP_ADDR_READWRITEDATA, ref pWriteableData, (UInt16)System.Runtime.InteropServices.Marshal.SizeOf(pWriteableData));

            // 关闭设备	
            ElepClose(ulDeviceHandle);

            return uRet;
        }
        // 激活加密锁
        // 导入升级包
        public static UInt32 ImportUpgradePack(Byte[] pucPkg)
        {
            // The package bytes go to ElepMemoryUpdate unchanged, with no length argument and no
            // signature challenge first.
            UInt32 ulDeviceHandle;
            UInt32 uRet;

            // 打开设备			
            uRet = OpenFirstDevice(out ulDeviceHandle);
            if (uRet != CElepAPI.ELEP_SUCCESS)
            {
                return uRet;
            }
            // 更新存储器
            uRet = ElepMemoryUpdate(ulDeviceHandle, pucPkg);
            // On both paths the handle is closed and the ElepMemoryUpdate status is returned.
            if (uRet != CElepAPI.ELEP_SUCCESS)
            {
                ElepClose(ulDeviceHandle);
                return uRet;
            }
            // 关闭设备	
            ElepClose(ulDeviceHandle);
            return uRet;
        }

        // 激活加密锁
        // 判断加密锁是否已经激活
        public static UInt32 IsActive(out Boolean bIsActive)
        {
            UInt32 ulDeviceHandle;
            UInt32 uRet;
            UInt32 i;
            // Only the first 8 bytes of the read-write area are read, and these are the bytes
            // SetActive writes.
            Byte[] pucReadWriteableData = new Byte[8];

            // 打开设备			
            uRet = OpenFirstDevice(out ulDeviceHandle);
            if (uRet != CElepAPI.ELEP_SUCCESS)
            {
                bIsActive = false;
                return uRet;
            }
            uRet = ElepReadMemory(ulDeviceHandle, (UInt16)CElepAPI.ELEP_ADDR_READWRITEDATA, pucReadWriteableData, (UInt16)8);
            // The handle is closed before the read status is checked, so both outcomes release it.
            ElepClose(ulDeviceHandle);

            if (uRet != CElepAPI.ELEP_SUCCESS)
            {
                bIsActive = false;
                return uRet;
            }

            // Any nonzero byte counts as active. For example, 00 00 00 00 00 00 00 01 gives true,
            // and eight zero bytes give false. On every error path bIsActive is set to false
            // before returning.
            bIsActive = false;
            for (i = 0; i < 8; i++)
            {
                if (pucReadWriteableData[i] != 0x00)
                {
                    bIsActive = true;
                    break;
                }
            }
            return uRet;
        }

        // 激活加密锁
        // 激活加密锁
        public static UInt32 SetActive(Boolean bActive)
        {
            UInt32 ulDeviceHandle;
            UInt32 uRet;
            UInt32 i;
            Byte[] pucReadWriteableData = new Byte[8];

            // 打开设备			
            uRet = OpenFirstDevice(out ulDeviceHandle);
            if (uRet != CElepAPI.ELEP_SUCCESS)
            {
                return uRet;
            }
            // 激活
            if (bActive == true)
            {
                // True writes eight 0xFF bytes and false writes eight 0x00 bytes, which IsActive
                // reads back as active and inactive respectively. This method does no signature
                // challenge before writing.
                for (i = 0; i < 8; i++)
                {
                    pucReadWriteableData[i] = (Byte)0xFF;
                }
            }
            else
            {
                for (i = 0; i < 8; i++)
                {
                    pucReadWriteableData[i] = (Byte)0x00;
                }
            }

            // The write status is returned after the handle is closed.
            uRet = ElepWriteMemory(ulDeviceHandle, (UInt16)CElepAPI.ELEP_ADDR_READWRITEDATA, pucReadWriteableData, (UInt16)8);
            ElepClose(ulDeviceHandle);
            return uRet;
        }


        // 测试加密锁
        // 读取序列号
        public static string SerialNumberString
        {

            get
            {
                // The device is opened on every read of this property. An empty string stands for
                // any failure, since no status code is returned.
                UInt32 ulDeviceHandle;
                UInt32 uRet;
                UInt32 pulDeviceSN1;
                UInt32 pulDeviceSN2;
                String szSerialNumber = "";

                // 打开设备			
                uRet = OpenFirstDevice(out ulDeviceHandle);
                if (uRet != CElepAPI.ELEP_SUCCESS)
                {
                    return "";
                }
                // 读取序列号
                uRet = ElepGetDeviceSN(ulDeviceHandle, out pulDeviceSN1, out pulDeviceSN2);
                ElepClose(ulDeviceHandle);
                if (uRet != CElepAPI.ELEP_SUCCESS)
                {
                    return "";
                }
                // Each 32-bit part is left-padded to exactly 8 hex digits. For example, 0x1A2B
                // becomes "000000001A2B"; Remove drops the first 4 characters, leaving "00001A2B".
                // The result is always 17 characters, for example "00001A2B-0000FFFF".
                string temp1 = "00000000" + pulDeviceSN1.ToString("X");
                string temp2 = "00000000" + pulDeviceSN2.ToString("X");
                temp1=temp1.Remove(0, temp1.Length - 8);
                temp2=temp2.Remove(0, temp2.Length - 8);
                szSerialNumber = temp1 + "-" + temp2;
                return szSerialNumber;
            }
        }
    }
}
