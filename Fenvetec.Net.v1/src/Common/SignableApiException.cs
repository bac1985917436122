using System;
using System.Net;
using Newtonsoft.Json;

namespace Fenvetec.Net.v1.Common
{
    /// <summary>
    /// Thrown by Execute when the API answers with an error status.
    /// </summary>
    public class SignableApiException : Exception
    {
        public SignableApiException(HttpStatusCode httpStatusCode, ApiError error)
            : base(error != null ? error.Message : httpStatusCode.ToString())
        {
            this.HttpStatusCode = httpStatusCode;
            this.Error = error;
        }

        public virtual HttpStatusCode HttpStatusCode { get; private set; }

        /// <summary>
        /// The API's error reply.
        /// </summary>
        public virtual ApiError Error { get; private set; }
    }

    /// <summary>
    /// The API's error reply, such as {"http": 401, "code": 401, "message": "..."}.
    /// </summary>
    public class ApiError
    {
        [JsonProperty("code")]
        public virtual int code { get; set; }

        [JsonProperty("message")]
        public virtual string Message { get; set; }
    }
}
