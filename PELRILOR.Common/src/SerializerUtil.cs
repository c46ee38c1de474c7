/*
 * Converts objects to and from three formats: BinaryFormatter bytes as a stream, byte array,
 * Base64 string or file; XmlSerializer XML as a stream, string or file; and workflow markup for
 * Windows Workflow Foundation activities. Most file and XML methods wrap failures in
 * WarningException, and stream deserialization uses ErrorException. The in-memory binary writer,
 * the Base64 reader and the workflow reader let exceptions pass unchanged. Streams produced here
 * end up positioned after their data, so the readers seek back to the start first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.ComponentModel.Design.Serialization;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.Common
{
    /// <summary>
    /// 序列化和反序列化是在
    /// </summary>
    public class SerializerUtil
    {
        /// <summary>
        /// 二进制序列化对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] ObjectSerializerTobyte(object data)
        {
            // ToArray copies the whole buffer whatever position Serialize left, so no seek is
            // needed.
            return ObjectSerializer(data).ToArray();

        }

        /// <summary>
        /// 字符串的方式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ObjectSerializerToString(object data)
        {
            // The result is the Base64 text of the binary bytes, which ObjectStringDeserialize
            // turns back into an object.
            string result = "";
            using (MemoryStream ms = ObjectSerializer(data))
            {
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader sr = new StreamReader(ms, Encoding.Default))
                {
                    result = Convert.ToBase64String(ms.ToArray());
                }
                return result;
            }
        }

        /// <summary>
        /// 二进制序列化对象为内存流
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static MemoryStream ObjectSerializer(object data)
        {
            // The caller owns the returned stream, which is positioned just after the written
            // data.
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, data);
                return ms;  
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        ///  序列化到二进制文件
        /// </summary>
        /// <param name="data">预期要被序列化的对象</param>
        /// <param name="filePathName">待保存的路径</param>
        public static void ObjectSerializerToFile(object data, String filePathName)
        {
            // The directory is the text before the last backslash and is created when missing. A
            // path with no backslash makes Substring fail, which surfaces as WarningException.
            // FileMode.Create replaces an existing file.
            try
            {
                string tem = filePathName.Substring(0, filePathName.LastIndexOf("\\"));
                if (!Directory.Exists(tem))
                {
                  Directory.CreateDirectory(tem);
                 }
                using (FileStream fs = new FileStream(filePathName, FileMode.Create))
                {
                     BinaryFormatter bf = new BinaryFormatter();
                     bf.Serialize(fs, data);
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                throw new WarningException("序列化成二进制文件错误。", e);
            }
        }

        /// <summary>
        /// 二进制反序列化byte数组代表的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T ObjectDeserialize<T>(byte[] data)
        {
            // An empty array fails the length check in the stream overload and raises
            // ErrorException.
            return ObjectDeserialize<T>(new MemoryStream(data));
        }

        /// <summary>
        /// 二进制反序列化字符串代表的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T ObjectStringDeserialize<T>(string data)
        {
            // Decodes Base64 text such as ObjectSerializerToString produces and deserializes it;
            // decoding and cast errors are not wrapped.
            T result = default(T);
            byte[] bb = Convert.FromBase64String(data);
            using (MemoryStream ms = new MemoryStream(bb))
            {
                BinaryFormatter bf = new BinaryFormatter();
                ms.Seek(0, SeekOrigin.Begin);
                result = (T)bf.Deserialize(ms);
                return result;
            }
        }

        /// <summary>
        /// 二进制反序列化内存流代表的对象
        /// </summary>
        /// <typeparam name="T">>泛型参数</typeparam>
        /// <param name="streams">二进制流</param>
        /// <returns></returns>
        public static T ObjectDeserialize<T>(Stream streams)
        {
            // The stream must support Length and Seek. A null or empty stream throws
            // ErrorException before the try, and the stream is rewound so one that was just
            // written can be passed in directly.
            if (streams == null || streams.Length < 1) 
                throw new ErrorException("streams流参数为空!");
            T rtnE=default(T);
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                //将位置设置为ms的起始位置 
                streams.Seek(0, System.IO.SeekOrigin.Begin);
                rtnE = (T)bf.Deserialize(streams);
            }
            catch (Exception e)
            {
                throw new ErrorException("二进制流反序列化错误。",e);
            }
            return rtnE;
        }

        /// <summary>
        /// 反序列化二进制文件.
        /// </summary>
        /// <typeparam name="T">参数T</typeparam>
        /// <param name="filePathName">二进制文件路径及名称</param>
        /// <returns></returns>
        public static T ObjectFileDeserialize<T>(String filePathName)
        {
            // FileMode.Open makes a missing file fail. Every failure, including a stored object
            // that is not a T, is returned as WarningException.
            try
            {
                T data = default(T);
                //从文件流中读出二进制然后转换成ms然后转成对象.
                using (FileStream FileStreamPeek = new FileStream(filePathName, FileMode.Open))
                {
                BinaryFormatter bf = new BinaryFormatter();
                //将位置设置为ms的起始位置 
                FileStreamPeek.Seek(0, System.IO.SeekOrigin.Begin);
                data = (T)bf.Deserialize(FileStreamPeek);
                return data;
                }    
            }
            catch (Exception e)
            {
                throw new WarningException("二进制文件反序列化对象失败", e);
            }
        }

        //=============================一下为Xml序列化和反序列化======================================

        /// <summary>
        /// Xml方式对象序列化
        /// </summary>
        /// <param name="data">被序列化的对象</param>
        /// <returns></returns>
        public static System.IO.MemoryStream XmlSerializers(Object data)
        {
            // Returning inside the using block disposes the XmlWriter, which flushes into ms. The
            // memory stream stays open because XmlWriter.Create does not close the stream it wraps
            // by default. A null argument fails at GetType and is wrapped like any other error.
            MemoryStream ms = new MemoryStream();
            XmlWriter stringWriter = null;
            try
            {
                using (stringWriter = XmlWriter.Create(ms))
                {
                    XmlSerializer xmlserializer = new XmlSerializer(data.GetType());
                    xmlserializer.Serialize(stringWriter, data);
                    return ms;
                }
            }
            catch (Exception e)
            {
                throw new WarningException("Xml序列化对象失败",e);
            }
        }

        /// <summary>
        /// xml值列化成字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string XmlSerializerToString(object data)
        {
            string result = "";
            using (MemoryStream ms = SerializerUtil.XmlSerializers(data))
            {
                // Rewinds before reading because the stream comes back positioned after the XML.
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader sr = new StreamReader(ms))
                {
                    result = sr.ReadToEnd();
                }
                return result;
            }
        }

        /// <summary>
        /// XML方式对象序列化到文件
        /// </summary>
        /// <param name="data">被序列化的对象</param>
        /// <param name="filePathName"></param>
        public static void XmlSerializerToFile(object data, String filePathName)
        {
            try
            {
                // Handles the directory as ObjectSerializerToFile does; the serializer is chosen
                // from the runtime type of data rather than a declared type.
                string tem = filePathName.Substring(0, filePathName.LastIndexOf("\\"));
                if (!Directory.Exists(tem))
                {
                  Directory.CreateDirectory(tem);
                }

                using (FileStream fs = new FileStream(filePathName, FileMode.Create))
                {
                    XmlSerializer xmlserializer = new XmlSerializer(data.GetType());
                    xmlserializer.Serialize(fs, data);
                    fs.Close();
                }  
            }
            catch (Exception e)
            {
                throw new WarningException("Xml序列化对象失败",e);
            }
        }


        ///<summary>
        ///反序列化Xml文件.
        ///</summary>
        ///<param name="filePathName">二进制文件路径及名称</param>
        /// <returns></returns>
        public static T XmlFileDeserializer<T>(String filePathName)
        {
            try
            {
               T data = default(T);
                using (FileStream FileStreamPeek = new FileStream(filePathName, FileMode.Open))
                {
                // The serializer is built for T, so the file's root element must match what
                // XmlSerializer expects for T.
                XmlSerializer xmlserializer = new XmlSerializer(typeof(T));
                //将位置设置为ms的起始位置 
                FileStreamPeek.Seek(0, System.IO.SeekOrigin.Begin);
                data = (T)xmlserializer.Deserialize(FileStreamPeek);
                return data;
                }
            }
            catch (Exception e)
            {
                throw  new WarningException("Xml反序列化对象失败",e);
            }
        }

        /// <summary>
        /// Xml反序列化对象。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static T XmlStringDeserializer<T>(string xmlString)
        {
            try
            {
                T tem = default(T);

                using (System.IO.StringReader sr = new System.IO.StringReader(xmlString))
                {
                    System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                    tem = (T)xmlserializer.Deserialize(sr);
                    return tem;
                }
            }
            catch (Exception e)
            {
                throw new WarningException("Xml反序列化对象失败", e);
            }
        }

        //=======================以下为工作流独有生成XOML方式=============================

        /// <summary>
        /// 序列化对象为工作流定义。
        /// </summary>
        /// <param name="workflow"></param>
        /// <returns></returns>
        public static string WorkflowSerialize(CompositeActivity workflow)
        {
            StringWriter stringWriter = null;
            XmlWriter writer = null;
            DesignerSerializationManager designManager = null;
            WorkflowMarkupSerializer serializer = new WorkflowMarkupSerializer();
            string result = "";

            // The markup is written inside a designer serialization session. Errors recorded there
            // do not throw on their own, so they are checked afterwards and joined with semicolons
            // into one WarningException. The XmlWriter is flushed before the StringWriter is read
            // because it buffers output.
            using (stringWriter = new StringWriter(System.Globalization.CultureInfo.InvariantCulture))
            {
                writer = XmlWriter.Create(stringWriter);
                designManager = new DesignerSerializationManager();
                using (IDisposable eds = designManager.CreateSession())
                {
                    serializer.Serialize(designManager, writer, workflow);

                    if (designManager.Errors.Count > 0)
                    {
                        List<string> msgLst = new List<string>();

                        foreach (var item in designManager.Errors)
                        {
                            msgLst.Add(item.ToString());
                        }
                        throw new WarningException(String.Join(";", msgLst.ToArray()));

                    }
                    writer.Flush();
                    result = stringWriter.ToString();
                    return result;
                }
            }
        }

        public static CompositeActivity WorkflowDeserialize(string xomlStr)
        {
            WorkflowMarkupSerializer serializer = new WorkflowMarkupSerializer();
            StringReader stringreader = new StringReader(xomlStr);
            XmlReader reader = XmlReader.Create(stringreader);
            // The as cast returns null when the markup's root is not a CompositeActivity; parse
            // errors pass unchanged.
            return serializer.Deserialize(reader) as CompositeActivity;
        }



    }
}
