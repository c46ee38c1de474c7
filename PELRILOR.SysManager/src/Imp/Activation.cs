/*
 * Gates activation on a hardware key. Nothing is checked or set unless the key reports a non-empty
 * serial number. An activation code is accepted only when it equals one derived from the
 * SerialNumberString property, and the key is then marked active.
 */
using System;
using System.Text;
using PELRILOR.Common;

namespace PELRILOR.SysManager.Imp
{
    class Activation
    {
        public static bool IsActivation()
        {
            if (!HasDog)
            {
                return false;
            }
            bool active;
            ElepAPI.CElepKey.IsActive(out active);
            return active;            
        }

        public static bool SetActivation(string ActiveCode)
        {
            if (!HasDog)
            {
                return false;
            }
            // The comparison is exact; on a mismatch this returns false and the key is never
            // written.
            if (getActiveCode() != ActiveCode)
            {
                return false;
            }
            if (ElepAPI.CElepKey.SetActive(true) == ElepAPI.CElepAPI.ELEP_SUCCESS)
            {
                return true;
            }
            return false;
        }

        public static string SerialNumberString
        {
            get;
            set;
        }

        public static bool HasDog
        {
            get
            {
                return ElepAPI.CElepKey.SerialNumberString != "";
            }
        }

        private static string getActiveCode()
        {
            int[] index = { 11, 5, 9, 18, 20, 17, 3, 8, 6, 14 };
            string b = Convert.ToBase64String(Encoding.Default.GetBytes(SerialNumberString));
            string r = SecurityUtil.MD5Encrypt(b);
            string s = "";
            char[] c = r.ToCharArray();
            foreach (int i in index)
            {
                // Each selected character becomes one digit: for 'a' (code 97), (97 + 7) % 10 = 4.
                // The result is therefore always ten digits, and r must hold at least 21
                // characters.
                s += (((int)c[i] + 7) % 10).ToString();
            }
            return s;
        }
    }
}
