/*
 * Holds a software version string and a hardware version string, both fixed at construction, and
 * offers an overridable update-file check that rejects every name by default.
 */
using System;

namespace DeviceInfo
{
    /// <summary>
    /// 所有模块的底层类，提供版本号和硬件版本号
    /// </summary>
    public class PartVersion
    {
        public string Version { get; private set; } // 设置版本号
        public string Hardware { get; private set; } // 设置硬件版本号

        public PartVersion(string version, string hardware)
        {
            Version = version;
            Hardware = hardware;
        }

        /// <summary>
        /// 判断文件名是否为当前模块更新文件
        /// </summary>
        /// <param name="FileName">判断的文件名</param>
        /// <returns>返回True表示是当前模块可更新文件</returns>
        public virtual bool IsUpdateFile(string FileName)
        {
            // Any name, including null or empty, yields false unless a subclass overrides this
            // method.
            return false;
        }
    }
}
