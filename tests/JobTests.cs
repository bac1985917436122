/*
 * Runs each main job of the signing client from end to end. Every test gets a service from
 * ApiFixture.Start, takes one resource from it, and walks a record through create, read, update,
 * list and delete, checking the result objects the resources return. The collection attribute
 * groups these tests with RuleTests so that they do not run in parallel with each other. Tests
 * find their own records in lists by id, email or title rather than by position.
 * ApiFixture.SendUpload gives a sent envelope where creating one is not what a test is about.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using Zalrebex.Signable.v1.Model;

namespace Zalrebex.Signable.v1.Tests
{
    /// <summary>
    /// One test per job, through ISignableService and its resources, against the stand-in API.
    /// </summary>
    [Collection("api")]
    public class JobTests
    {
        /// <summary>
        /// Kept so that tests can call SendUpload on the same fixture that started the service.
        /// </summary>
        private readonly ApiFixture api;
        private readonly ISignableService service;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts its own service from the
        /// fixture.
        /// </summary>
        public JobTests(ApiFixture api)
        {
            this.api = api;
            this.service = api.Start();
        }

        [Fact]
        public void PingGivesTheCompany()
        {
            ICompanyDetails company = this.service.Ping();
            Assert.Equal(200, company.Http);
            Assert.Equal("1", company.CompanyId);
            Assert.Equal("Example Trading Ltd", company.CompanyName);
            Assert.Equal("office@example.com", company.CompanyEmail);
        }

        [Fact]
        public void Users()
        {
            var users = this.service.GetUserResource();
            IUser user = users.Insert("Uma", "uma@example.com");
            Assert.Equal("Uma", user.Name);
            // Update returns the changed record, and the Get after it checks that the change was
            // kept and not only echoed back.
            Assert.Equal("Uma Updated", users.Update(user.UserId, "Uma Updated", "uma@example.com").Name);
            Assert.Equal("Uma Updated", users.Get(user.UserId).Name);
            IUserList list = users.GetList(0, 50);
            Assert.True(list.TotalUsers >= 1);
            // The list is read by index through GetItem, so every index is searched for the new
            // user's email rather than a fixed place being assumed.
            Assert.Contains(Enumerable.Range(0, list.Users.Count), i => list.Users.GetItem(i).Email == "uma@example.com");
            Assert.Equal(user.UserId, users.Delete(user.UserId).UserId);
            // A deleted user does not raise an exception: Get still returns an IUser, and its
            // ErrorCode carries the 404.
            Assert.Equal(404, users.Get(user.UserId).ErrorCode);
        }

        [Fact]
        public void ContactsAndTheirEnvelopes()
        {
            var contacts = this.service.GetContactResource();
            IContact contact = contacts.Insert("Cora", "cora@example.com");
            Assert.Equal("cora@example.com", contact.Email);
            Assert.Equal("Cora Lee", contacts.Update(contact.ContactId, "Cora Lee", "cora@example.com").Name);
            IContactList list = contacts.GetList(0, 50);
            Assert.Contains(Enumerable.Range(0, list.Contacts.Count), i => list.Contacts.GetItem(i).Name == "Cora Lee");

            // SendUpload sends an envelope to the contact's name and email, which gives the
            // contact the envelope and the outstanding document checked below.
            this.api.SendUpload(this.service, "For Cora", "Cora Lee", "cora@example.com");
            IContactEnvelopeList sent = contacts.GetContactEnvelopes(contact.ContactId);
            // TotalEnvelopes is text and is compared with "1", while OutstandingDocuments is a
            // number.
            Assert.Equal("1", sent.TotalEnvelopes);
            Assert.Equal("For Cora", sent.Envelopes.GetItem(0).Title);
            Assert.Equal(1, contacts.Get(contact.ContactId).OutstandingDocuments);

            Assert.Equal("Cora Lee", contacts.Delete(contact.ContactId).Name);
            // Here the 404 for the deleted record is read from HttpStatusCode.
            Assert.Equal(404, contacts.Get(contact.ContactId).HttpStatusCode);
        }

        [Fact]
        public void Teams()
        {
            var teams = this.service.GetTeamResource();
            // The six flags are positional. The assertions show which of them set own, branding,
            // company and users permission, and the update sets a different pattern of flags.
            ITeam team = teams.Insert("Sales", true, false, true, false, false, true);
            Assert.Equal("Sales", team.Name);
            Assert.True(team.OwnPermission && team.BrandingPermission && team.CompanyPermission && !team.UsersPermission);
            ITeam updated = teams.Update(team.TeamId, "Sales EU", false, true, false, false, true, false);
            Assert.Equal("Sales EU", updated.Name);
            Assert.True(updated.UsersPermission && updated.SettingsPermission && !updated.OwnPermission);
            Assert.Equal("Sales EU", teams.Get(team.TeamId).Name);
            ITeamList list = teams.GetList(0, 50);
            // Single finds the team by id, and it fails the test if the id is absent or appears
            // more than once.
            ITeam listed = Enumerable.Range(0, list.Teams.Count).Select(i => list.Teams.GetItem(i)).Single(t => t.TeamId == team.TeamId);
            Assert.Equal("Sales EU", listed.Name);
            Assert.True(listed.UsersPermission);
            Assert.Equal("Sales EU", teams.Delete(team.TeamId).Name);
        }

        [Fact]
        public void Branding()
        {
            var branding = this.service.GetBrandingResource();
            // The first GetList shows the logo the API holds at the start, and the second shows
            // that Update was kept.
            Assert.Equal("https://example.com/logo.png", branding.GetList().Logo);
            Assert.Equal("https://example.com/new.png", branding.Update("https://example.com/new.png").Logo);
            Assert.Equal("https://example.com/new.png", branding.GetList().Logo);
            IBrandingEmailList emails = branding.GetListEmails();
            Assert.Equal(2, emails.Emails.Count);
            // The arguments are the email type, subject, HTML and plain content, as the returned
            // Subject and PlainContent show, and the call also sets Updated.
            IBrandingEmail email = branding.UpdateEmail("signed-copy", "Signed!", "<p>Done</p>", "Done");
            Assert.Equal("Signed!", email.Subject);
            Assert.Equal("Done", email.PlainContent);
            Assert.NotNull(email.Updated);
        }

        [Fact]
        public void Templates()
        {
            var templates = this.service.GetTemplateResource();
            // A limit of 1 returns one template while TotalTemplates still counts all of them, and
            // Next is set because more follow.
            ITemplateList list = templates.GetList(0, 1);
            Assert.Equal(1, list.Templates.Count);
            Assert.True(list.TotalTemplates >= 1);
            Assert.NotNull(list.Next);
            // Offset 1 skips the first template, so last is the second one. The total of 1 after
            // its deletion means exactly two templates existed before it.
            ITemplate last = templates.GetList(1, 10).Templates.GetItem(0);
            ITemplate template = templates.Get(last.FingerPrint);
            Assert.Equal("Non-disclosure agreement", template.Title);
            Assert.Equal(21, template.Parties.GetItem(0).PartyId);
            Assert.Equal(1, template.Pages.Count);
            Assert.Equal(last.FingerPrint, templates.Delete(last.FingerPrint).FingerPrint);
            Assert.Equal(1, templates.GetList(0, 10).TotalTemplates);
        }

        [Fact]
        public void EnvelopeFromTemplate()
        {
            ITemplateList templates = this.service.GetTemplateResource().GetList(0, 10);
            // The template is chosen by title, so list order does not matter; Single fails if the
            // title is absent or repeated.
            ITemplate template = Enumerable.Range(0, templates.Templates.Count).Select(i => templates.Templates.GetItem(i)).Single(t => t.Title == "Service agreement");
            var envelopes = this.service.GetEnvelopeResource();
            IDocumentWithTemplate doc = envelopes.CreateDocumentWithTemplate();
            doc.Title = "Agreement";
            doc.Fingerprint = template.FingerPrint;
            IMergeField field = doc.MergeFields.CreateMergeField();
            field.FeildId = 101;
            field.FieldValue = "Acme Ltd";
            doc.MergeFields.Add(field);
            IPartyCollection parties = envelopes.CreatePartyCollection();
            // Party ids 11 and 12 are sent without titles, so the title Provider asserted below is
            // filled in by the API from the template.
            foreach (var id in new[] { 11, 12 })
            {
                IParty party = parties.CreateParty();
                party.PartyId = id;
                party.Name = "Party " + id;
                party.Email = "party" + id + "@example.com";
                parties.Add(party);
            }

            // The trailing arguments are user id, password protect, password, auto expire hours
            // and auto remind hours, matching the request keys in RequestTests; -1 leaves a number
            // out.
            IEnvelope envelope = envelopes.CreateWithTemplate("Agreement with Acme", doc, parties, -1, false, "", -1, -1);
            Assert.Equal(StatusType.Sent, envelope.Status);
            Assert.Equal("Agreement with Acme", envelope.Title);
            // PageTotal is text, and "2" is the page count the API gives for this template's
            // document.
            Assert.Equal("2", envelope.Documents.GetItem(0).PageTotal);
            Assert.Equal("Acme Ltd", envelope.Documents.GetItem(0).Fields.GetItem(0).Value);
            Assert.Equal("Provider", envelope.Parties.GetItem(1).Title);
            Assert.Equal("party12@example.com", envelope.Parties.GetItem(1).Email);
        }

        [Fact]
        public void EnvelopeFromUploadedFile()
        {
            string path = Path.GetTempFileName();
            // The written file has two page objects, and PageTotal below expects 2 for it.
            File.WriteAllText(path, "%PDF-1.4\n<< /Type /Pages /Count 2 >>\n<< /Type /Page >>\n<< /Type /Page >>\n%%EOF");
            var envelopes = this.service.GetEnvelopeResource();
            IDocumentWithoutTemplateCollection docs = envelopes.CreateDocumentWithoutTemplateCollection();
            IDocumentWithoutTemplate doc = docs.CreateDocumentWithoutTemplate();
            doc.Title = "Contract";
            doc.FileName = "contract.pdf";
            // Only FilePath is set, not FileContent; the last assertion shows
            // CreateWithoutTemplate filled FileContent with the Base64 of the file's bytes.
            doc.FilePath = path;
            docs.Add(doc);
            IPartyCollection parties = envelopes.CreatePartyCollection();
            IParty party = parties.CreateParty();
            party.Name = "Sam";
            party.Email = "sam@example.com";
            party.Role = "signer";
            parties.Add(party);

            IEnvelope envelope = envelopes.CreateWithoutTemplate("Contract for Sam", docs, parties, -1, false, "", -1, -1);
            Assert.Equal(StatusType.Sent, envelope.Status);
            Assert.Equal("Contract", envelope.Documents.GetItem(0).Title);
            Assert.Equal("2", envelope.Documents.GetItem(0).PageTotal);
            Assert.Equal("signer", envelope.Parties.GetItem(0).Role);
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(path)), doc.FileContent);
        }

        [Fact]
        public void FollowAndManageAnEnvelope()
        {
            var envelopes = this.service.GetEnvelopeResource();
            string fingerprint = this.api.SendUpload(this.service, "Managed", "Max", "max@example.com").Fingerprint;
            Assert.Equal("Managed", envelopes.Get(fingerprint).Title);
            IEnvelopeList list = envelopes.GetList(0, 100);
            Assert.Contains(Enumerable.Range(0, list.Envelopes.Count), i => list.Envelopes.GetItem(i).Fingerprint == fingerprint);
            // This holds only while there are at most 100 envelopes, since one page then holds all
            // of them.
            Assert.Equal(list.Envelopes.Count, list.TotalEnvelopes);

            IEnvelope reminded = envelopes.Reminder(fingerprint);
            Assert.Equal(StatusType.Sent, reminded.Status);
            // Reminder adds a history entry, which gives two entries, and leaves the status at
            // Sent.
            Assert.Equal(2, reminded.History.Count);
            Assert.Equal(StatusType.Cancelled, envelopes.Cancel(fingerprint).Status);
            // Cancel and Expire each return the changed envelope, and Get confirms that Expired
            // was stored after the cancel.
            Assert.Equal(StatusType.Expired, envelopes.Expire(fingerprint).Status);
            Assert.Equal(StatusType.Expired, envelopes.Get(fingerprint).Status);
            Assert.Equal(fingerprint, envelopes.Delete(fingerprint).Fingerprint);
            // A deleted envelope still comes back as an object, whose HttpStatusCode is 404.
            Assert.Equal(404, envelopes.Get(fingerprint).HttpStatusCode);
        }

        [Fact]
        public void Webhooks()
        {
            var webhooks = this.service.GetWebhookResource();
            IWebhook hook = webhooks.Insert("send-envelope", "https://example.com/hook");
            Assert.Equal("send-envelope", hook.Type);
            // Updated is null until the first update and set after it.
            Assert.Null(hook.Updated);
            IWebhook updated = webhooks.Update(hook.WebhookId, "signed-envelope", "https://example.com/signed");
            Assert.Equal("https://example.com/signed", updated.Url);
            Assert.NotNull(updated.Updated);
            Assert.Equal("signed-envelope", webhooks.Get(hook.WebhookId).Type);
            IWebhookList list = webhooks.GetList(0, 50);
            Assert.Contains(Enumerable.Range(0, list.Webhooks.Count), i => list.Webhooks.GetItem(i).WebhookId == hook.WebhookId);
            Assert.Equal(hook.WebhookId, webhooks.Delete(hook.WebhookId).WebhookId);
            // For webhooks, the 404 for the deleted record is read from ErrorCode.
            Assert.Equal(404, webhooks.Get(hook.WebhookId).ErrorCode);
        }
    }
}
