/*
 * Describes a request bound to an IClientService that supplies its HTTP verb and REST path, builds
 * its URI, key/value body and HttpRequestMessage, and, in generic form, executes to a typed
 * response.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Fenvetec.Net.v1.Common
{
    public interface IClientServiceRequest
    {
        string MethodName { get; }
        string HttpMethod { get; }
        string RestPath { get; }
        IClientService Service { get; }
        string BuildUriRequest();
        IEnumerable<KeyValuePair<string, string>> BuildRequestBody();
        HttpRequestMessage CreateRequest();
    }

    public interface IClientServiceRequest<TResponse> : IClientServiceRequest
    {
        TResponse Execute();
    }
}
