/*
 * Wraps an EnvelopeCollection together with offset, limit, total, next-link and href fields and
 * the same HTTP and error fields that Envelope carries. The collection exists from construction,
 * and the concrete property and the IEnvelopeList property both return that one instance.
 */
using Fenvetec.Net.v1;
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(EnvelopeList.EnvelopeList_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class EnvelopeList : IEnvelopeList
    {
        public const string EnvelopeList_CLSID = "0823F257-7F6C-47F7-985C-339030712501";
        public const string IEnvelopeList_IID = "5E689386-DB7F-487D-8DE4-C51CE6CB58C1";

        /// <summary>
        /// Never null and never replaced; clearing or refilling happens through its own methods.
        /// </summary>
        EnvelopeCollection envelopes = new EnvelopeCollection();

        public int Http { get; set; }
        public int Offset { get; set;  }
        public int Limit { get; set; }
        /// <summary>
        /// Stored on its own; nothing here ties it to Envelopes.Count, so the two can differ.
        /// </summary>
        public int TotalEnvelopes { get; set;}
        public string Next { get; set; }
        public string HRef { get; set; }

        [ComVisible(false)]
        public EnvelopeCollection Envelopes
        {
            get  { return envelopes;  }
        }

        IEnvelopeCollection IEnvelopeList.Envelopes
        {
            get
            {
                return Envelopes;
            }
        }

        public int HttpStatusCode { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

    }
}
