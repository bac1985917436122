using System;
using System.Net;
using System.Net.Sockets;
using Xunit;
using Zalrebex.Signable.v1.Model;

namespace Zalrebex.Signable.v1.Tests
{
    /// <summary>
    /// Starts the stand-in API once on a free loopback port and points the client at it.
    /// </summary>
    public class ApiFixture : IDisposable
    {
        public const string Key = "test-key";

        private readonly Stubs.ApiHost host;

        public ApiFixture()
        {
            // Port 0 lets the system choose a free port. The probe is stopped so that the host's
            // HttpListener can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            this.host = new Stubs.ApiHost(port, Key);
            this.host.Start();
            // This setting applies to the whole process and holds only scheme, host and port,
            // without the /v1/ that BaseUrl ends with.
            Environment.SetEnvironmentVariable("API_BASE_URL", "http://127.0.0.1:" + port);
        }

        public string BaseUrl
        {
            get { return this.host.BaseUrl; }
        }

        /// <summary>
        /// A service started as a scripting caller starts it.
        /// </summary>
        public ISignableService Start(string key = Key)
        {
            ISignableService service = new SignableService();
            service.StartService(key, "x");
            return service;
        }

        /// <summary>
        /// Sends an envelope with one uploaded document to one party.
        /// </summary>
        public IEnvelope SendUpload(ISignableService service, string title, string name, string email)
        {
            var envelopes = service.GetEnvelopeResource();
            var docs = envelopes.CreateDocumentWithoutTemplateCollection();
            var doc = docs.CreateDocumentWithoutTemplate();
            doc.Title = title;
            doc.FileName = "note.txt";
            doc.FileContent = Convert.ToBase64String(new byte[] { 104, 105 });
            docs.Add(doc);
            var parties = envelopes.CreatePartyCollection();
            var party = parties.CreateParty();
            party.Name = name;
            party.Email = email;
            parties.Add(party);
            return envelopes.CreateWithoutTemplate(title, docs, parties, -1, false, "", -1, -1);
        }

        public void Dispose()
        {
            this.host.Stop();
        }
    }

    /// <summary>
    /// Test classes marked Collection("api") share one ApiFixture, which xUnit creates for the
    /// collection and disposes after its last test.
    /// </summary>
    [CollectionDefinition("api")]
    public class ApiCollection : ICollectionFixture<ApiFixture>
    {
    }
}
