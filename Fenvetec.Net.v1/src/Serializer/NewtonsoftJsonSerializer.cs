/*
 * Converts objects to and from JSON text with Json.NET, behind the IJsonSerializer and ISerializer
 * interfaces. Writing goes through one shared JsonSerializer that leaves out null-valued members.
 * The string reading overloads use JsonConvert's default settings instead, while the stream reader
 * uses the shared serializer.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Fenvetec.Net.v1.Serializer
{
    public class NewtonsoftJsonSerializer : IJsonSerializer, ISerializer
    {
        private static readonly JsonSerializer newtonsoftSerializer;

        private static NewtonsoftJsonSerializer instance;

        public static NewtonsoftJsonSerializer Instance
        {
            // Created on first access and reused after that.
            get { return instance ?? (instance = new NewtonsoftJsonSerializer()); }
        }

        static NewtonsoftJsonSerializer()
        {
            newtonsoftSerializer = JsonSerializer.Create(new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
        }

        public string Format
        {
            get
            {
                return "json";
            }
        }

        public void Serialize(object obj, Stream target)
        {
            // Disposing the StreamWriter also closes target, so the stream cannot be used after
            // this call.
            using (var writer = new StreamWriter(target))
            {
                if (obj == null)
                {
                    // A null object is written as the JSON string "" rather than as null.
                    obj = string.Empty;
                }

                newtonsoftSerializer.Serialize(writer, obj);
            }
        }

        public string Serialize(object obj)
        {
            using (TextWriter writer = new StringWriter())
            {
                if (obj == null)
                {
                    obj = string.Empty;
                }

                newtonsoftSerializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        public T Deserialize<T>(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                // Null or empty input returns default(T), such as null for a class or 0 for int,
                // instead of throwing.
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(input);
        }

        public object Deserialize(string input, Type type)
        {
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }
            return JsonConvert.DeserializeObject(input, type);
        }

        public T Deserialize<T>(Stream input)
        {
            // There is no empty check here, and disposing the reader also closes input.
            using (var reader = new StreamReader(input))
            {
                return (T)newtonsoftSerializer.Deserialize(reader, typeof(T));
            }
        }
    }
}
