// A stand-in for the e-signature web API that Fenvetec.Net.v1 calls, for runs and tests on this
// machine; it is not the real service. It serves the requests that Fenvetec.Net.v1/src/Core
// builds, keeps its data in memory and loads the account (company, branding emails and the
// templates, which are made in the web app) from account.json beside it.
// Start: mono ApiHost.exe PORT APIKEY. It listens on http://127.0.0.1:PORT/v1/ until stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    /// <summary>
    /// The stand-in API host. Tests start and stop it in-process on a port they choose.
    /// </summary>
    public class ApiHost
    {
        /// <summary>
        /// A resource that is created, read, updated, deleted and listed by numeric id.
        /// </summary>
        private class Kind
        {
            public string Name, IdKey, CreatedKey, UpdatedKey;
            public string[] Fields, Required, Flags = new string[0];
            public JObject Defaults = new JObject();
            public SortedDictionary<int, JObject> Items = new SortedDictionary<int, JObject>();
        }

        /// <summary>
        /// An error reply with its status, code and message.
        /// </summary>
        private class Refusal : Exception
        {
            public readonly int Status;

            public Refusal(int status, string message) : base(message)
            {
                this.Status = status;
            }
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly string apiKey;
        private readonly JObject company;
        private readonly Dictionary<string, Kind> kinds = new Dictionary<string, Kind>();
        private readonly List<JObject> templates = new List<JObject>();
        private readonly List<JObject> envelopes = new List<JObject>();
        private readonly JArray emails;
        private string logo;
        private int nextId = 1;

        public ApiHost(int port, string apiKey)
        {
            this.apiKey = apiKey;
            this.BaseUrl = string.Format("http://127.0.0.1:{0}/v1/", port);
            this.listener.Prefixes.Add(this.BaseUrl);

            JObject account = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "account.json")));
            this.company = (JObject)account["company"];
            this.logo = (string)account["branding_logo"];
            this.emails = (JArray)account["branding_emails"];
            foreach (JObject template in account["templates"])
            {
                string fingerprint = this.NewFingerprint();
                int pages = (int)template["template_page_total"];
                template["template_id"] = this.nextId++;
                template["template_fingerprint"] = fingerprint;
                template["template_in_progress"] = 0;
                template["template_parties_total"] = ((JArray)template["template_parties"]).Count;
                template["template_pdf_url"] = this.BaseUrl + "files/" + fingerprint + ".pdf";
                template["template_pages"] = this.PageLinks(fingerprint, pages, "page");
                template["template_thumbnails"] = this.PageLinks(fingerprint, pages, "thumbnail");
                template["template_uploaded"] = DateTime.UtcNow;
                this.templates.Add(template);
            }

            this.AddKind(new Kind { Name = "users", IdKey = "user_id", CreatedKey = "user_added", UpdatedKey = "user_updated", Fields = new[] { "user_name", "user_email" }, Required = new[] { "user_name", "user_email" }, Defaults = new JObject { ["user_password_changed"] = false } });
            this.AddKind(new Kind { Name = "contacts", IdKey = "contact_id", CreatedKey = "contact_created", UpdatedKey = "contact_updated", Fields = new[] { "contact_name", "contact_email" }, Required = new[] { "contact_name", "contact_email" }, Defaults = new JObject { ["contact_apps"] = new JObject() } });
            string[] flags = { "team_permission_own", "team_permission_users", "team_permission_branding", "team_permission_apps", "team_permission_settings", "team_permission_company" };
            this.AddKind(new Kind { Name = "teams", IdKey = "team_id", CreatedKey = "team_created", UpdatedKey = "team_updated", Fields = new[] { "team_name" }.Concat(flags).ToArray(), Required = new[] { "team_name" }, Flags = flags, Defaults = new JObject { ["team_users"] = "" } });
            this.AddKind(new Kind { Name = "webhooks", IdKey = "webhook_id", CreatedKey = "webhook_created", UpdatedKey = "webhook_updated", Fields = new[] { "webhook_type", "webhook_url" }, Required = new[] { "webhook_type", "webhook_url" } });
        }

        /// <summary>
        /// The address the client's API_BASE_URL points at, ending in "/v1/".
        /// </summary>
        public string BaseUrl { get; private set; }

        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono ApiHost.exe PORT APIKEY");
                Environment.Exit(2);
            }
            var host = new ApiHost(int.Parse(args[0]), args[1]);
            host.Start();
            Console.WriteLine("Stand-in API listening on {0} (Ctrl+C stops it)", host.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            this.listener.Close();
        }

        private void AddKind(Kind kind)
        {
            this.kinds[kind.Name] = kind;
        }

        /// <summary>
        /// Answers one request at a time until the listener is closed.
        /// </summary>
        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                int status = 200;
                JObject reply;
                try
                {
                    reply = this.Route(context.Request);
                }
                catch (Refusal refusal)
                {
                    status = refusal.Status;
                    reply = new JObject { ["code"] = status, ["message"] = refusal.Message };
                }
                catch (Exception e) when (e is FormatException || e is JsonException || e is InvalidCastException)
                {
                    status = 400;
                    reply = new JObject { ["code"] = status, ["message"] = "Malformed request: " + e.Message };
                }
                reply["http"] = status;

                byte[] body = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private JObject Route(HttpListenerRequest request)
        {
            if (!this.Authorized(request))
            {
                throw new Refusal(401, "Invalid API key");
            }
            string[] path = request.Url.AbsolutePath.Substring("/v1/".Length).Trim('/').Split('/');
            string method = request.HttpMethod.ToUpperInvariant();
            Dictionary<string, string> form = ReadForm(request);
            Kind kind;

            if (path[0] == "ping" && path.Length == 1 && method == "GET")
            {
                return this.Reply(this.company, "Pong");
            }
            if (this.kinds.TryGetValue(path[0], out kind))
            {
                if (path.Length == 1 && method == "GET")
                {
                    return this.List(kind.Name, kind.Items.Values, request);
                }
                if (path.Length == 1 && method == "POST")
                {
                    return this.Create(kind, form);
                }
                int id;
                JObject item;
                if (!int.TryParse(path[1], out id) || !kind.Items.TryGetValue(id, out item))
                {
                    throw new Refusal(404, string.Format("No {0} with id {1}", kind.Name, path[1]));
                }
                if (path.Length == 3 && path[0] == "contacts" && path[2] == "envelopes" && method == "GET")
                {
                    var sent = this.envelopes.Where(e => SentTo(e, (string)item["contact_email"])).ToList();
                    return new JObject { ["total_envelopes"] = sent.Count, ["envelopes"] = new JArray(sent.Select(e => e.DeepClone())) };
                }
                if (path.Length == 2 && method == "GET")
                {
                    return this.Reply(item, "Found");
                }
                if (path.Length == 2 && method == "PUT")
                {
                    Assign(kind, item, form);
                    item[kind.UpdatedKey] = DateTime.UtcNow;
                    return this.Reply(item, "Updated");
                }
                if (path.Length == 2 && method == "DELETE")
                {
                    kind.Items.Remove(id);
                    return this.Reply(item, "Deleted");
                }
            }
            if (path[0] == "branding")
            {
                return this.Branding(path, method, form);
            }
            if (path[0] == "templates")
            {
                if (path.Length == 1 && method == "GET")
                {
                    return this.List("templates", this.templates, request);
                }
                JObject template = Find(this.templates, "template_fingerprint", path[1]);
                if (path.Length == 2 && method == "DELETE")
                {
                    this.templates.Remove(template);
                    return this.Reply(template, "Deleted");
                }
                if (path.Length == 2 && method == "GET")
                {
                    return this.Reply(template, "Found");
                }
            }
            if (path[0] == "envelopes")
            {
                return this.Envelopes(path, method, form, request);
            }
            throw new Refusal(404, "No such endpoint: " + method + " " + request.Url.AbsolutePath);
        }

        private bool Authorized(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic "))
            {
                return false;
            }
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(':')[0] == this.apiKey;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            var form = new Dictionary<string, string>();
            if (!request.HasEntityBody)
            {
                return form;
            }
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                foreach (string pair in reader.ReadToEnd().Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = pair.Split(new[] { '=' }, 2);
                    form[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "";
                }
            }
            return form;
        }

        private static string Given(Dictionary<string, string> form, string key)
        {
            string value;
            return form.TryGetValue(key, out value) && !string.IsNullOrWhiteSpace(value) ? value : null;
        }

        private static string Required(Dictionary<string, string> form, string key)
        {
            string value = Given(form, key);
            if (value == null)
            {
                throw new Refusal(400, key + " is required");
            }
            return value;
        }

        private static JObject Find(IEnumerable<JObject> items, string key, string value)
        {
            JObject item = items.FirstOrDefault(x => (string)x[key] == value);
            if (item == null)
            {
                throw new Refusal(404, string.Format("No {0} {1}", key, value));
            }
            return item;
        }

        /// <summary>
        /// A copy of the whole object with a message; a contact also gets its outstanding envelopes.
        /// </summary>
        private JObject Reply(JObject item, string message)
        {
            var copy = (JObject)item.DeepClone();
            if (copy["contact_email"] != null)
            {
                copy["contact_outstanding_documents"] = this.envelopes.Count(e => (string)e["envelope_status"] == "sent" && SentTo(e, (string)item["contact_email"]));
            }
            copy["message"] = message;
            return copy;
        }

        /// <summary>
        /// One page by the query's offset and limit (0 and 50 when not given), with the total and a
        /// next link while more remain.
        /// </summary>
        private JObject List(string name, IEnumerable<JObject> items, HttpListenerRequest request)
        {
            int offset, limit;
            if (!int.TryParse(request.QueryString["offset"], out offset))
            {
                offset = 0;
            }
            if (!int.TryParse(request.QueryString["limit"], out limit))
            {
                limit = 50;
            }
            List<JObject> all = items.ToList();
            var list = new JObject
            {
                ["offset"] = offset,
                ["limit"] = limit,
                ["total_" + name] = all.Count,
                ["href"] = this.BaseUrl + name,
                [name] = new JArray(all.Skip(offset).Take(limit).Select(x => this.Reply(x, null))),
            };
            if (offset + limit < all.Count)
            {
                list["next"] = string.Format("{0}{1}?offset={2}&limit={3}", this.BaseUrl, name, offset + limit, limit);
            }
            return list;
        }

        private JObject Create(Kind kind, Dictionary<string, string> form)
        {
            foreach (string key in kind.Required)
            {
                Required(form, key);
            }
            var item = (JObject)kind.Defaults.DeepClone();
            int id = this.nextId++;
            item[kind.IdKey] = id;
            foreach (string flag in kind.Flags)
            {
                item[flag] = false;
            }
            Assign(kind, item, form);
            item[kind.CreatedKey] = DateTime.UtcNow;
            item["href"] = this.BaseUrl + kind.Name + "/" + id;
            kind.Items[id] = item;
            return this.Reply(item, "Created");
        }

        /// <summary>
        /// Changes the fields that the form gives; the permission flags are read as bools.
        /// </summary>
        private static void Assign(Kind kind, JObject item, Dictionary<string, string> form)
        {
            foreach (string key in kind.Fields)
            {
                string value = Given(form, key);
                if (value != null)
                {
                    item[key] = kind.Flags.Contains(key) ? (JToken)bool.Parse(value) : value;
                }
            }
        }

        private JObject Branding(string[] path, string method, Dictionary<string, string> form)
        {
            if (path.Length == 1 && method == "GET")
            {
                return new JObject { ["branding_logo"] = this.logo };
            }
            if (path.Length == 1 && method == "PUT")
            {
                this.logo = Required(form, "branding_logo_url");
                return new JObject { ["branding_logo"] = this.logo, ["message"] = "Logo updated" };
            }
            if (path.Length == 2 && path[1] == "emails" && method == "GET")
            {
                return new JObject { ["branding_emails"] = this.emails.DeepClone() };
            }
            if (path.Length == 3 && path[1] == "emails" && method == "PUT")
            {
                JObject email = Find(this.emails.Cast<JObject>(), "branding_email_type", path[2]);
                foreach (string key in new[] { "branding_email_subject", "branding_email_content", "branding_email_content_plain" })
                {
                    if (Given(form, key) != null)
                    {
                        email[key] = Given(form, key);
                    }
                }
                email["branding_email_updated"] = DateTime.UtcNow;
                return this.Reply(email, "Email updated");
            }
            throw new Refusal(404, "No such branding endpoint");
        }

        private JObject Envelopes(string[] path, string method, Dictionary<string, string> form, HttpListenerRequest request)
        {
            if (path.Length == 1 && method == "GET")
            {
                return this.List("envelopes", this.envelopes, request);
            }
            if (path.Length == 1 && method == "POST")
            {
                return this.Send(form, request);
            }
            JObject envelope = Find(this.envelopes, "envelope_fingerprint", path[1]);
            if (path.Length == 2 && method == "GET")
            {
                return this.Reply(envelope, "Found");
            }
            if (path.Length == 2 && method == "DELETE")
            {
                this.envelopes.Remove(envelope);
                return this.Reply(envelope, "Deleted");
            }
            if (path.Length == 3 && method == "PUT" && (path[2] == "remind" || path[2] == "cancel" || path[2] == "expire"))
            {
                if (path[2] != "remind")
                {
                    envelope["envelope_status"] = path[2] == "cancel" ? "cancelled" : "expired";
                }
                AddHistory(envelope, "Envelope " + (path[2] == "remind" ? "reminder sent" : (string)envelope["envelope_status"]), request);
                return this.Reply(envelope, "Envelope " + path[2] + " done");
            }
            throw new Refusal(404, "No such envelope endpoint");
        }

        /// <summary>
        /// Sends an envelope from a template (its document names a template fingerprint) or from
        /// uploaded documents, then records its history and a contact for each party.
        /// </summary>
        private JObject Send(Dictionary<string, string> form, HttpListenerRequest request)
        {
            string title = Required(form, "envelope_title");
            JArray documents = JArray.Parse(Required(form, "envelope_documents"));
            JArray parties = JArray.Parse(Required(form, "envelope_parties"));
            if (documents.Count == 0 || parties.Count == 0)
            {
                throw new Refusal(400, "An envelope needs a document and a party");
            }
            foreach (JObject party in parties)
            {
                if (string.IsNullOrWhiteSpace((string)party["party_name"]) || string.IsNullOrWhiteSpace((string)party["party_email"]))
                {
                    throw new Refusal(400, "party_name and party_email are required");
                }
            }

            string templateFingerprint = (string)documents[0]["document_template_fingerprint"];
            JArray sentDocuments;
            if (!string.IsNullOrEmpty(templateFingerprint))
            {
                JObject template = Find(this.templates, "template_fingerprint", templateFingerprint);
                sentDocuments = new JArray(this.FromTemplate(template, (JObject)documents[0]));
                var templateParties = (JArray)template["template_parties"];
                foreach (JObject party in parties)
                {
                    JToken known = templateParties.FirstOrDefault(p => (string)p["party_id"] == (string)party["party_id"]);
                    if (known == null)
                    {
                        throw new Refusal(400, string.Format("party_id {0} is not a party of the template", party["party_id"]));
                    }
                    party["party_title"] = known["party_title"];
                }
            }
            else
            {
                sentDocuments = new JArray(documents.Cast<JObject>().Select(this.Upload).ToList());
                foreach (JObject party in parties)
                {
                    party["party_id"] = this.nextId++;
                }
            }

            DateTime now = DateTime.UtcNow;
            var envelope = new JObject
            {
                ["envelope_fingerprint"] = this.NewFingerprint(),
                ["envelope_title"] = title,
                ["envelope_status"] = "sent",
                ["envelope_redirect_url"] = Given(form, "envelope_redirect_url"),
                ["envelope_created"] = now,
                ["envelope_queued"] = now,
                ["envelope_processed"] = now,
                ["envelope_sent"] = now,
                ["envelope_documents"] = sentDocuments,
                ["envelope_parties"] = parties,
                ["envelope_history"] = new JArray(),
            };
            foreach (string key in new[] { "user_id", "envelope_password_protect", "envelope_auto_expire_hours", "envelope_auto_remind_hours" })
            {
                if (Given(form, key) != null)
                {
                    envelope[key] = Given(form, key);
                }
            }
            AddHistory(envelope, "Envelope sent", request);
            this.envelopes.Add(envelope);

            Kind contacts = this.kinds["contacts"];
            foreach (JObject party in parties)
            {
                JObject contact = contacts.Items.Values.FirstOrDefault(c => string.Equals((string)c["contact_email"], (string)party["party_email"], StringComparison.OrdinalIgnoreCase));
                if (contact == null)
                {
                    this.Create(contacts, new Dictionary<string, string> { { "contact_name", (string)party["party_name"] }, { "contact_email", (string)party["party_email"] } });
                }
                else
                {
                    contact["contact_name"] = party["party_name"];
                    contact["contact_updated"] = now;
                }
            }
            return this.Reply(envelope, "Envelope sent");
        }

        /// <summary>
        /// The template's pages and fields, with the merge field values put into its fields.
        /// </summary>
        private JObject FromTemplate(JObject template, JObject document)
        {
            var fields = (JArray)template["template_fields"].DeepClone();
            foreach (JToken merge in (JArray)document["document_merge_fields"] ?? new JArray())
            {
                JToken field = fields.FirstOrDefault(f => (int)f["field_id"] == (int)merge["field_id"]);
                if (field == null)
                {
                    throw new Refusal(400, string.Format("field_id {0} is not a field of the template", merge["field_id"]));
                }
                field["field_value"] = merge["field_value"];
            }
            return new JObject
            {
                ["document_fingerprint"] = this.NewFingerprint(),
                ["document_title"] = document["document_title"] ?? template["template_title"],
                ["document_page_total"] = template["template_page_total"],
                ["document_pdf_url"] = template["template_pdf_url"],
                ["document_thumbnails"] = template["template_thumbnails"].DeepClone(),
                ["document_pages"] = template["template_pages"].DeepClone(),
                ["document_fields"] = fields,
            };
        }

        /// <summary>
        /// An uploaded document: its base64 content is decoded and its pages counted, or its URL is
        /// kept.
        /// </summary>
        private JObject Upload(JObject document)
        {
            string content = (string)document["document_file_content"];
            string url = (string)document["document_url"];
            string fingerprint = this.NewFingerprint();
            int pages = 1;
            if (!string.IsNullOrWhiteSpace(content))
            {
                if (string.IsNullOrWhiteSpace((string)document["document_file_name"]))
                {
                    throw new Refusal(400, "document_file_name is required with document_file_content");
                }
                pages = CountPages(Convert.FromBase64String(content));
                url = this.BaseUrl + "files/" + fingerprint + "/" + Uri.EscapeDataString((string)document["document_file_name"]);
            }
            else if (string.IsNullOrWhiteSpace(url))
            {
                throw new Refusal(400, "document_file_content or document_url is required");
            }
            return new JObject
            {
                ["document_fingerprint"] = fingerprint,
                ["document_title"] = document["document_title"],
                ["document_page_total"] = pages,
                ["document_pdf_url"] = url,
                ["document_thumbnails"] = this.PageLinks(fingerprint, pages, "thumbnail"),
                ["document_pages"] = this.PageLinks(fingerprint, pages, "page"),
                ["document_fields"] = new JArray(),
            };
        }

        /// <summary>
        /// The pages of a PDF, counted by its page objects; any other file is one page.
        /// </summary>
        private static int CountPages(byte[] file)
        {
            string text = Encoding.ASCII.GetString(file);
            if (!text.StartsWith("%PDF"))
            {
                return 1;
            }
            return Math.Max(1, Regex.Matches(text, @"/Type\s*/Page(?![A-Za-z])").Count);
        }

        private JArray PageLinks(string fingerprint, int pages, string name)
        {
            return new JArray(Enumerable.Range(1, pages).Select(n => string.Format("{0}files/{1}/{2}-{3}.png", this.BaseUrl, fingerprint, name, n)));
        }

        private static bool SentTo(JObject envelope, string email)
        {
            return envelope["envelope_parties"].Any(p => string.Equals((string)p["party_email"], email, StringComparison.OrdinalIgnoreCase));
        }

        private static void AddHistory(JObject envelope, string detail, HttpListenerRequest request)
        {
            ((JArray)envelope["envelope_history"]).Add(new JObject
            {
                ["history_detail"] = detail,
                ["history_ip"] = request.RemoteEndPoint.Address.ToString(),
                ["history_user_agent"] = request.UserAgent,
                ["history_date"] = DateTime.UtcNow,
            });
        }

        private string NewFingerprint()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
