using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Common
{
    /// <summary>
    /// Binary copies of [Serializable] objects.
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// A deep copy made by serializing the object and reading it back.
        /// </summary>
        public static T CloneObject<T>(T obj)
        {
            if (obj == null)
            {
                return default(T);
            }
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                ms.Position = 0;
                return (T)bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// Reads an object that an older version saved in binary form. strName is the name the file
        /// was saved under; an object of another type gives default(T).
        /// </summary>
        public static T DeserializeBinary<T>(string strPath, Encoding encoding, string strName)
        {
            using (FileStream fs = File.OpenRead(strPath))
            {
                object obj = new BinaryFormatter().Deserialize(fs);
                return obj is T t ? t : default(T);
            }
        }
    }
}
