/*
 * Builds requests with the Fenvetec.Net.v1 client and reads the URI and body it would send,
 * without any network call, so the encoding rules can be checked directly.
 */
using System.Collections.Generic;
using System.Linq;
using Fenvetec.Net.v1.Model;
using Xunit;

namespace Zalrebex.Signable.v1.Tests
{
    /// <summary>
    /// The requests that Fenvetec.Net.v1 builds, read without sending them.
    /// </summary>
    public class RequestTests
    {
        /// <summary>
        /// The key is only needed to construct the service; nothing here is sent with it.
        /// </summary>
        private readonly Fenvetec.Net.v1.SignableService service = new Fenvetec.Net.v1.SignableService("key");

        [Fact]
        public void ListQueryCarriesOffsetAndLimitOrBareKeys()
        {
            // A null offset or limit keeps its key in the query with no value, as in offset&limit,
            // instead of dropping it.
            Assert.Equal("contacts?offset=20&limit=10", this.service.ContactResource.List(20, 10).BuildUriRequest());
            Assert.Equal("envelopes?offset=5&limit", this.service.EnvelopeResource.List(5, null).BuildUriRequest());
            Assert.Equal("templates?offset&limit", this.service.TemplateResource.List().BuildUriRequest());
            Assert.Equal("webhooks?offset&limit=3", this.service.WebhookResource.List(null, 3).BuildUriRequest());
        }

        [Fact]
        public void EnvelopeBodyLeavesOutUnsetFieldsAndSendsJsonArrays()
        {
            var parties = new List<Party> { new Party { PartyId = 1, Name = "A", Email = "a@x" }, new Party { Name = "B", Email = "b@x", Role = "signer" } };
            var doc = new DocumentWithTemplate { Title = "T", Fingerprint = "fp", MergeFields = new List<MergeField> { new MergeField(3, "v") } };
            // The body is a sequence of key and value pairs. Turning it into a dictionary lets the
            // test check both the key order and single values.
            var body = this.service.EnvelopeResource.CreateWithTemplate("Title", doc, parties).BuildRequestBody().ToDictionary(x => x.Key, x => x.Value);

            // With no optional arguments, only title, documents and parties are sent, and
            // documents and parties are each JSON array text in one value.
            Assert.Equal(new[] { "envelope_title", "envelope_documents", "envelope_parties" }, body.Keys);
            Assert.Equal("[{\"document_title\":\"T\",\"document_template_fingerprint\":\"fp\",\"document_merge_fields\":[{\"field_id\":3,\"field_value\":\"v\"}]}]", body["envelope_documents"]);
            // The second party has no PartyId and the first has no Role, so those keys are absent
            // from their JSON objects.
            Assert.Equal("[{\"party_id\":1,\"party_name\":\"A\",\"party_email\":\"a@x\"},{\"party_name\":\"B\",\"party_email\":\"b@x\",\"party_role\":\"signer\"}]", body["envelope_parties"]);

            var docs = new List<DocumentWithoutTemplate> { new DocumentWithoutTemplate { Title = "D1", FileName = "a.pdf", FileContent = "QQ==" }, new DocumentWithoutTemplate { Title = "D2", Url = "http://x/b.pdf" } };
            body = this.service.EnvelopeResource.CreateWithoutTemplate("Title", docs, parties, 0, false, " ", 48, null).BuildRequestBody().ToDictionary(x => x.Key, x => x.Value);

            // The user id 0 and the false flag are sent, but the blank password and the null
            // remind hours are left out.
            Assert.Equal(new[] { "envelope_title", "user_id", "envelope_password_protect", "envelope_auto_expire_hours", "envelope_documents", "envelope_parties" }, body.Keys);
            Assert.Equal("0", body["user_id"]);
            Assert.Equal("48", body["envelope_auto_expire_hours"]);
            // Each document carries either content with a file name or a URL, and only the fields
            // it has appear.
            Assert.Equal("[{\"document_title\":\"D1\",\"document_file_content\":\"QQ==\",\"document_file_name\":\"a.pdf\"},{\"document_title\":\"D2\",\"document_url\":\"http://x/b.pdf\"}]", body["envelope_documents"]);
        }
    }
}
