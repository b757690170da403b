/*
 * Converts objects to XML and back, either through files or through strings, and makes deep copies
 * through a binary round trip in memory. The XML loaders log any failure at error level through
 * CLogger and return null instead of throwing, while the savers let exceptions reach the caller.
 * RandomHelper returns a bounded random integer from a newly seeded generator on each call.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;
namespace Common
{
    /// <summary>
    /// 表示序列化对象的支持类,数据模型对象的序列化和反序列化都调用改支持类
    /// </summary>	
    public class Serializer
    {
        /// <summary>
        /// 将类序列化成XML保存到文件中
        /// </summary>
        /// <param name="filePath">保存到文件的路径</param>
        /// <param name="ds">要保存的对象</param>
        public static void Save(string filePath,object ds)
        {
            // Creating the target's directory first lets Save write into folders that do not exist
            // yet; File.Create then replaces any existing file.
            string path=new FileInfo(filePath).DirectoryName;
            if(!Directory.Exists(path)) Directory.CreateDirectory(path);
        
            using (Stream s = System.IO.File.Create(filePath))
            {
                // The serializer is built from the runtime type of ds, so a null ds throws here.
                XmlSerializer serializer = new XmlSerializer(ds.GetType());
                serializer.Serialize(s, ds);
            }
        }
        /// <summary>
        /// 从文件中加载Xml并反序列化
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="type">类型</param>
        public static object Load(string filePath,System.Type type)
        {
            object item = null;
            try
            {
                using (Stream s = System.IO.File.OpenRead(filePath))
                {
                    XmlSerializer serializer = new XmlSerializer(type);
                    item = serializer.Deserialize(s);
                }
            }
            catch (System.Exception ex)
            {
                // A missing file and malformed XML both end here, so callers must check the result
                // for null.
                item = null;

                CLogger.WriteLog(ELogLevel.ERROR,ex.ToString());
            }
            return item;
        }
        /// <summary>
        /// 将类序列化成XML返序成字符串
        /// </summary>
        /// <param name="ds">要序列化的类</param>	
        public static string SaveToString(object ds)
        {
            using (Stream s = new MemoryStream())
            try
            {
                XmlSerializer serializer = new XmlSerializer(ds.GetType());
                serializer.Serialize(s, ds);
                // Serialize leaves the position at the end of the stream; without rewinding,
                // ReadToEnd would return an empty string.
                s.Position = 0;
                using (StreamReader r = new StreamReader(s))
                {
                    return r.ReadToEnd();
                }
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                }

            }
        }
        /// <summary>
        /// Encodes the string as UTF-8 bytes and deserializes the object from them; a failure is
        /// logged and yields null, as in Load.
        /// </summary>
        public static object LoadFromString(string str, System.Type type)
        {

            object item = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(type);
                using (MemoryStream stream = new MemoryStream(StringToUTF8ByteArray(str)))

                {
                    XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                    item = serializer.Deserialize(stream);
                }
            }
            catch (System.Exception ex)
            {
                item = null;

                CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
            }
            return item;
        }

        /// <summary>
        /// 创建对象的深拷贝副本
        /// </summary>
        /// <typeparam name="T">要拷贝的类型</typeparam>
        /// <param name="obj">原始对象</param>
        /// <returns>原始对象的拷贝对象</returns>
        public static T Copy<T>(T obj)
        {
            // Writing to memory and reading back builds a separate object graph, so T and
            // everything it references must be serializable for BinaryFormatter.
            T result=default(T);
            using (Stream s = new MemoryStream())
            {
                BinaryFormatter FMT = new BinaryFormatter();
                FMT.Serialize(s, obj);
                // Rewinding makes Deserialize start at the first byte written.
                s.Position = 0;
                result = (T)(FMT.Deserialize(s));
            }
            return result;
        }
        private static byte[] StringToUTF8ByteArray(string pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }
    }
    /// <summary>
    /// 每次调用使用独立的种子,避免多个并行线程得到相同的随机序列
    /// </summary>
    public class RandomHelper
    {
        public static int GetInt(int max)
        {
            // Seeding each new Random from a GUID's hash keeps calls close together in time or on
            // parallel threads from sharing a sequence; the result lies from 0 to max minus 1.
            return new Random(Guid.NewGuid().ToString().GetHashCode()).Next(max);
        }
    }
}
