/*
 * Declares text and stream serialization of objects, plus generic and Type-based deserialization,
 * with Format naming the serializer's format.
 */
using System;
using System.IO;

namespace Fenvetec.Net.v1.Serializer
{
    public interface ISerializer
    {
        string Format { get; }
        void Serialize(object obj, Stream target);
        string Serialize(object obj);
        T Deserialize<T>(string input);
        object Deserialize(string input, Type type);
        T Deserialize<T>(Stream input);
    }
}
