// Stand-in for the NetworkCommsDotNet library's serializer: objects to and from protobuf-net bytes.
using System;
using System.IO;
using ProtoBuf;

namespace NetworkCommsDotNet.DPSBase
{
    public static class ProtobufSerializer
    {
        public static byte[] Serialize(object objectToSerialise)
        {
            MemoryStream stream = new MemoryStream();
            Serializer.NonGeneric.Serialize(stream, objectToSerialise);
            return stream.ToArray();
        }

        public static object Deserialize(byte[] data, Type resultType)
        {
            return Serializer.NonGeneric.Deserialize(resultType, new MemoryStream(data));
        }
    }
}
