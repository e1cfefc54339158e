/*
 * Makes a deep copy of an object graph by binary-serializing it into an in-memory stream and
 * deserializing it back. BinaryFormatter needs every type in the graph marked serializable.
 */
namespace EVTARIX.MyClass
{
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;

    public class ConeClass
    {
        public static T Clone<T>(T RealObject)
        {
            using (Stream stream = new MemoryStream())
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, RealObject);
                // Rewind first, because writing left the position at the end and reading must
                // start at the beginning.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
