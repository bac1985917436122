/*
 * Describes a client that holds connection settings, credentials, an HttpClient and an
 * ISerializer, and turns outgoing objects into text and HTTP responses into typed results or error
 * objects.
 */
using Fenvetec.Net.v1.Serializer;
using System;
using System.Net.Http;
using System.Threading.Tasks;
namespace Fenvetec.Net.v1.Common
{
    public interface IClientService : IDisposable
    {
        string Name { get; }
        string BaseUri { get; }
        string BasePath { get; }
        string ApiKey { get; }
        string ClientPassword { get; }
        HttpClient HttpClient { get; }
        ISerializer Serializer { get; }
        string SerializeObject(object data);
        Task<T> DeserializeResponse<T>(HttpResponseMessage response);
        Task<T> DeserializeError<T>(HttpResponseMessage response);
    }
}
