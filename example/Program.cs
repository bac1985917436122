/*
 * Runs one pass through the client using only its interface types, as a late-binding caller would,
 * and reads every outcome from the ErrorCode of the object returned. Only a failed ping ends the
 * run early, with exit code 1. A failed contact or envelope is printed and the run goes on,
 * listing the first page of envelopes and returning 0.
 */
using System;
using Zalrebex.Signable.v1;
using Zalrebex.Signable.v1.Model;
using Zalrebex.Signable.v1.Resources;

/// <summary>
/// Does what a scripting caller does: starts the service, pings, adds a contact, sends an envelope
/// with an uploaded document and lists the envelopes. Usage: Example.exe APIKEY FILE
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        // The run needs two arguments: args[0] is the API key given to StartService and args[1] is
        // the path of the file to upload.
        ISignableService signable = new SignableService();
        signable.StartService(args[0], "x");

        ICompanyDetails company = signable.Ping();
        // A nonzero ErrorCode is how the client reports a failed call, and this is the only check
        // that stops the run.
        if (company.ErrorCode != 0)
        {
            Console.WriteLine("Ping failed: {0} {1}", company.ErrorCode, company.ErrorMessage);
            return 1;
        }
        Console.WriteLine("Company {0}: {1} <{2}>", company.CompanyId, company.CompanyName, company.CompanyEmail);

        // A failed insert is only printed, and the party below still takes its Name and Email from
        // this result.
        IContact contact = signable.GetContactResource().Insert("Ann Example", "ann@example.com");
        Console.WriteLine(contact.ErrorCode != 0 ? "Contact failed: " + contact.ErrorCode + " " + contact.ErrorMessage
            : string.Format("Contact {0}: {1} <{2}>", contact.ContactId, contact.Name, contact.Email));

        IEnvelopeResource envelopes = signable.GetEnvelopeResource();
        IDocumentWithoutTemplateCollection docs = envelopes.CreateDocumentWithoutTemplateCollection();
        IDocumentWithoutTemplate doc = docs.CreateDocumentWithoutTemplate();
        doc.Title = "Contract";
        // FilePath names the local file to send and FileName is its bare name, so C:\docs\deal.pdf
        // gives deal.pdf.
        doc.FilePath = args[1];
        doc.FileName = System.IO.Path.GetFileName(args[1]);
        docs.Add(doc);
        IPartyCollection parties = envelopes.CreatePartyCollection();
        IParty party = parties.CreateParty();
        party.Name = contact.Name;
        party.Email = contact.Email;
        party.Role = "signer";
        parties.Add(party);

        IEnvelope envelope = envelopes.CreateWithoutTemplate("Contract for Ann", docs, parties, -1, false, "", -1, -1);
        Console.WriteLine(envelope.ErrorCode != 0 ? "Envelope failed: " + envelope.ErrorCode + " " + envelope.ErrorMessage
            : string.Format("Envelope {0}: {1}, {2}, {3} page(s)", envelope.Fingerprint, envelope.Title, envelope.Status, envelope.Documents.GetItem(0).PageTotal));

        // This asks for at most 10 envelopes from offset 0. TotalEnvelopes counts all of them, so
        // the header can show more than the lines printed.
        IEnvelopeList list = envelopes.GetList(0, 10);
        Console.WriteLine("{0} envelope(s):", list.TotalEnvelopes);
        for (int i = 0; i < list.Envelopes.Count; i++)
        {
            Console.WriteLine("  {0} {1} {2}", list.Envelopes.GetItem(i).Fingerprint, list.Envelopes.GetItem(i).Title, list.Envelopes.GetItem(i).Status);
        }
        return 0;
    }
}
