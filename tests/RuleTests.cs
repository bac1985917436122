/*
 * Checks the rules that the jobs depend on: how API errors land in result objects, which arguments
 * are dropped before sending, what the client refuses before any request, and how the collection
 * and dictionary types treat bad input. The tests that need the server join the api collection and
 * get a started service from ApiFixture, like JobTests. The last three tests build types directly
 * and need no server.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;
using Zalrebex.Signable.v1.Model;

namespace Zalrebex.Signable.v1.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    [Collection("api")]
    public class RuleTests
    {
        private readonly ApiFixture api;
        private readonly ISignableService service;

        public RuleTests(ApiFixture api)
        {
            this.api = api;
            this.service = api.Start();
        }

        [Fact]
        public void ApiErrorsReachTheResultObject()
        {
            // Start with another key gives a separate service whose Ping is refused; the 401 shows
            // in both Http and ErrorCode, together with the API's message.
            ICompanyDetails refused = this.api.Start("wrong-key").Ping();
            Assert.Equal(401, refused.Http);
            Assert.Equal(401, refused.ErrorCode);
            Assert.Equal("Invalid API key", refused.ErrorMessage);

            IEnvelope unknown = this.service.GetEnvelopeResource().Get("no-such-fingerprint");
            Assert.Equal(404, unknown.Http);
            Assert.Equal(404, unknown.HttpStatusCode);
            Assert.Equal(404, unknown.ErrorCode);

            // An empty email gives a result with status 400 and the message, not an exception.
            IUser missing = this.service.GetUserResource().Insert("No Email", "");
            Assert.Equal(400, missing.HttpStatusCode);
            Assert.Equal("user_email is required", missing.ErrorMessage);
        }

        [Fact]
        public void DocumentWithoutContentOrFileNameIsRefusedBeforeSending()
        {
            var envelopes = this.service.GetEnvelopeResource();
            // The totals before and after show that neither refused call created an envelope.
            int before = envelopes.GetList(0, 100).TotalEnvelopes;
            foreach (bool withContent in new[] { true, false })
            {
                IDocumentWithoutTemplateCollection docs = envelopes.CreateDocumentWithoutTemplateCollection();
                IDocumentWithoutTemplate doc = docs.CreateDocumentWithoutTemplate();
                doc.Title = "Incomplete";
                // Each pass sets only one of FileContent and FileName, so both halves of the rule
                // are tried.
                doc.FileContent = withContent ? "aGk=" : null;
                doc.FileName = withContent ? null : "a.pdf";
                docs.Add(doc);
                IPartyCollection parties = envelopes.CreatePartyCollection();
                Assert.Throws<ArgumentNullException>(() => envelopes.CreateWithoutTemplate("Incomplete", docs, parties, -1, false, "", -1, -1));
            }
            Assert.Equal(before, envelopes.GetList(0, 100).TotalEnvelopes);
        }

        [Fact]
        public void MinusOneIsLeftOutAndZeroIsSent()
        {
            var envelopes = this.service.GetEnvelopeResource();
            var docs = envelopes.CreateDocumentWithoutTemplateCollection();
            var doc = docs.CreateDocumentWithoutTemplate();
            doc.FileName = "a.txt";
            doc.FileContent = "aGk=";
            docs.Add(doc);
            var parties = envelopes.CreatePartyCollection();
            var party = parties.CreateParty();
            party.Name = "Zed";
            party.Email = "zed@example.com";
            parties.Add(party);
            // Expire hours 0 and remind hours -1 are chosen to tell the two cases apart in what
            // the API stores.
            string fingerprint = envelopes.CreateWithoutTemplate("Hours", docs, parties, -1, false, "", 0, -1).Fingerprint;

            using (var client = new WebClient())
            {
                // Reading the envelope with a plain WebClient bypasses the client library, so the
                // check sees the stored data itself; the API key goes in the Basic user part.
                client.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(ApiFixture.Key + ":x"));
                JObject stored = JObject.Parse(client.DownloadString(this.api.BaseUrl + "envelopes/" + fingerprint));
                // 0 is kept as a value, while the fields passed -1 are absent from the stored
                // JSON.
                Assert.Equal("0", (string)stored["envelope_auto_expire_hours"]);
                Assert.Null(stored["envelope_auto_remind_hours"]);
                Assert.Null(stored["user_id"]);
            }
        }

        [Fact]
        public void StringDictionaryToIntegerRefusesBlankAndMissingKeys()
        {
            IStringDictionaryToInteger apps = new StringDictionaryToInteger();
            // A key made only of white space is refused with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => apps.Add(" ", 1));
            apps.Add("crm", 2);
            Assert.Equal(2, apps.GetValueByKey("crm"));
            Assert.Equal("crm", apps.GetKeyValuePairByIndex(0).Key);
            int value = 0;
            Assert.True(apps.TryGetValue("crm", ref value));
            Assert.Equal(2, value);
            // GetValueByKey throws for a key that is not present, while TryGetValue reports
            // success through its return value.
            Assert.Throws<KeyNotFoundException>(() => apps.GetValueByKey("erp"));
            Assert.False(apps.ContainsKey(""));
            // Remove with a blank key returns false instead of throwing, and Count shows that the
            // failed Add stored nothing.
            Assert.False(apps.Remove(" "));
            Assert.Equal(1, apps.Count);
        }

        [Fact]
        public void CollectionsRefuseNullItemsAndNegativeIndexes()
        {
            IPartyCollection parties = new PartyCollection();
            Assert.Throws<ArgumentNullException>(() => parties.Add(null));
            Assert.Throws<ArgumentOutOfRangeException>(() => parties.GetItem(-1));
            IDocumentWithoutTemplateCollection docs = new DocumentWithoutTemplateCollection();
            Assert.Throws<ArgumentNullException>(() => docs.Add(null));
            Assert.Throws<ArgumentOutOfRangeException>(() => docs.GetItem(-1));
            // A new DocumentWithTemplate already holds a MergeFields collection, which follows the
            // same rules as the other collections.
            IMergeFieldCollection fields = new DocumentWithTemplate().MergeFields;
            Assert.Throws<ArgumentNullException>(() => fields.Add(null));
            Assert.Throws<ArgumentOutOfRangeException>(() => fields.GetItem(-1));
        }

        [Fact]
        public void ResourcesNeedAStartedService()
        {
            // Without Start, each of the seven resource getters throws ArgumentNullException, so
            // Start must be called first.
            ISignableService idle = new SignableService();
            Assert.Throws<ArgumentNullException>(() => idle.GetUserResource());
            Assert.Throws<ArgumentNullException>(() => idle.GetContactResource());
            Assert.Throws<ArgumentNullException>(() => idle.GetTeamResource());
            Assert.Throws<ArgumentNullException>(() => idle.GetBrandingResource());
            Assert.Throws<ArgumentNullException>(() => idle.GetTemplateResource());
            Assert.Throws<ArgumentNullException>(() => idle.GetEnvelopeResource());
            Assert.Throws<ArgumentNullException>(() => idle.GetWebhookResource());
        }
    }
}
