/*
 * Parses XML text into an XmlDocument, turning any failure into a logged warning and a null
 * result.
 */
using System;
using System.Xml;
using log4net;

namespace PELRILOR.BusinessPackage.Dao
{
    public class OperateXmlDocument
    {

        //日志接口
        private static ILog log = LogManager.GetLogger(typeof(OperateXmlDocument));

        /// <summary>
        /// 操作Xml文档对象实例1
        /// </summary>
        public OperateXmlDocument()
        {
        }

        /// <summary>
        /// 从字符串读取xml文件
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public XmlDocument LoadXml(string strXml)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // A null resolver stops the parser from fetching external DTDs or entities.
            xmlDocument.XmlResolver = null;
            try
            {
                xmlDocument.LoadXml(strXml);
            }
            catch (Exception err)
            {
                // The whole input text is logged, and callers must check for null.
                log.Warn("读入Xml出错[" + strXml + "]", err);
                return null;
            }

            return xmlDocument;
        }

    }
}
