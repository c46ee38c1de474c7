/*
 * Base configuration that holds a config file name and falls back to a default XML file name when
 * none was given.
 */
using System;

namespace PELRILOR.Server
{
    /// <summary>
    /// 通用服务器配置
    /// </summary>
    [Serializable]
    public abstract class ServerConfig
    {
        
        /// <summary>
        /// This is null after the parameterless constructor; ConfigPathName fills it in on first
        /// read.
        /// </summary>
        private string configname;


        /// <summary>
        /// 指定配置文件名初始化
        /// </summary>
        /// <param name="configname"></param>
        public ServerConfig(String configname) 
        {
            this.configname = configname;
        }

        /// <summary>
        /// 默认初始化
        /// </summary>
        public ServerConfig() { } 

        /// <summary>
        /// 配置文件名
        /// </summary>
        public virtual string ConfigPathName
        {
            get
            {
                // Null and empty both fall back, and the default is stored in the field, so later
                // reads return it directly.
                if (String.IsNullOrEmpty(configname))
                    configname = "DefaultConfigure.Xml";
                return configname;
            }
        }
    }
}
