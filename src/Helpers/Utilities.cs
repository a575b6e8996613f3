/*
 * Two small helpers: a deep copy made by a DataContractSerializer round trip through memory, and a
 * list-to-string join.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
namespace ZendaLio.Web.Hopscotch.Helpers
{
    public class Utilities
    {
        public static T DataContractSerialization<T>(T obj)
        {
            T objClone = default(T);
            using (MemoryStream memStream = new MemoryStream())
            {
                DataContractSerializer serializer
                  = new DataContractSerializer(obj.GetType(), null, int.MaxValue, false, true, null);

                serializer.WriteObject(memStream, obj);
                // Rewinds the stream so ReadObject starts at the first byte just written.
                memStream.Position = 0;
                objClone = (T)serializer.ReadObject(memStream);
            }

            return objClone;
        }

        public static string ConvertListStringToString(List<string> list, string separator)
        {
            var retVal = string.Empty;
            foreach (var word in list)
            {
                // A separator follows every word, the last one included. For example, ["a", "b"]
                // with "," gives "a,b,", and an empty list gives an empty string.
                retVal += word + separator;
            }
            return retVal;
        }
    }
}
