/*
 * Reads and writes string values under an apkmaker key in HKEY_LOCAL_MACHINE\SOFTWARE, and looks
 * up a JDK's JavaHome folder from the JavaSoft entries. SetValue creates the apkmaker key when it
 * is absent. GetValue first asks IsExit, which checks both that the key exists and that the named
 * value is set. Delete removes a value and any subkey of the same name. Apart from GetJdkPath, the
 * methods open SOFTWARE for writing, so they need write access to that hive.
 */
using Microsoft.Win32;
using System;

namespace ApkKK
{
    /// <summary>
    /// regedit edit
    /// </summary>
    public class Regedit
    {
        private static string regkey = "apkmaker";

        /// <summary>
        /// 获取Jdk的安装目录
        /// </summary>
        public static string GetJdkPath()
        {
            RegistryKey baseRegistryKey = Registry.LocalMachine;
            RegistryKey sK = baseRegistryKey.OpenSubKey("SOFTWARE");
            RegistryKey aimdir = sK.OpenSubKey("JavaSoft");

            // A missing JavaSoft key, JDK key, version list or JavaHome value all give an empty
            // string, never null.
            if (aimdir == null)
            {
                return string.Empty;
            }
            RegistryKey jdk = aimdir.OpenSubKey("Java Development Kit");
            if (jdk == null)
            {
                return string.Empty;
            }
            string[] versions = jdk.GetSubKeyNames();
            if (versions.Length == 0)
            {
                return string.Empty;
            }
            // Only the first listed version is used; with two JDK versions installed, it takes
            // whichever subkey name GetSubKeyNames returns first.
            RegistryKey jdkroot = jdk.OpenSubKey(versions[0]);
            // A version key with no JavaHome value yields the empty-string default instead of
            // null.
            return jdkroot.GetValue("JavaHome", string.Empty).ToString();
        }


        /// <summary>
        /// 得到注册表中 写入的值
        /// </summary>
        public static string GetValue(string name)
        {
            // Returns null, not an empty string, when the apkmaker key or the named value is
            // absent, so callers must check for null.
            if (!IsExit(name))
            { return null; }

            RegistryKey baseRegistryKey = Registry.LocalMachine;
            RegistryKey sK = baseRegistryKey.OpenSubKey("SOFTWARE", true);
            RegistryKey aimdir = sK.OpenSubKey(regkey, true);

            return aimdir.GetValue(name).ToString();
        }

        


        /// <summary>
        /// 向注册表写入
        /// </summary>
        /// <param name="name">KEY</param>
        /// <param name="tovalue">Value</param>
        public static void SetValue(string name, string tovalue)
        {
            RegistryKey baseRegistryKey = Registry.LocalMachine;
            RegistryKey sK = baseRegistryKey.OpenSubKey("SOFTWARE", true);
            RegistryKey aimdir = sK.OpenSubKey(regkey, true);
            // The first write creates the apkmaker key, so IsExit and GetValue report nothing
            // until SetValue has run once.
            if (aimdir == null)
            {
                aimdir = sK.CreateSubKey(regkey);
            }
            //往该项写入
            aimdir.SetValue(name, tovalue);
        }

        /// <summary>
        /// 删除注册表中的 写入项
        /// </summary>
        public static void Delete(string name)
        {
            RegistryKey baseRegistryKey = Registry.LocalMachine;
            RegistryKey sK = baseRegistryKey.OpenSubKey("SOFTWARE", true);
            RegistryKey aimdir = sK.OpenSubKey(regkey, true);
            if (aimdir == null)
            {
                return;
            }
            // Removes the value written under name by SetValue, and a subkey tree of that name.
            aimdir.DeleteValue(name, false);
            string[] keyNames = aimdir.GetSubKeyNames();
            foreach (string keyName in keyNames)
            {
                if (keyName == name)
                {
                    aimdir.DeleteSubKeyTree(name);
                }
            }
        }

        /// <summary>
        /// 判断 存在不存在
        /// </summary>
        public static bool IsExit(string name)
        {
            // Finds apkmaker by an exact, case-sensitive comparison of subkey names rather than by
            // opening it directly.
            bool bReturn = false;

            RegistryKey baseRegistryKey = Registry.LocalMachine;
            RegistryKey sK = baseRegistryKey.OpenSubKey("SOFTWARE", true);

            string[] keyNames = sK.GetSubKeyNames();
            foreach (string keyName in keyNames)
            {
                if (keyName == regkey)
                {
                    bReturn = true;
                    break;
                }
            }
            if (bReturn)
            {
                RegistryKey aimdir = sK.OpenSubKey(regkey, true);
                // GetValue returns null only for a missing value name, which is the one case that
                // gives false once the key exists.
                if (aimdir.GetValue(name) == null)
                    return false;
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
