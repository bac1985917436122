/*
 * One history entry for an envelope: a detail text, the IP address and user agent it records, and
 * a date typed as object, so any value or null can be stored.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(false), Guid(EnvelopeHistory.EnvelopeHistory_CLSID), ClassInterface(ClassInterfaceType.None)]
    public class EnvelopeHistory : IEnvelopeHistory
    {
        public const string EnvelopeHistory_CLSID = "29B3ADD1-7E06-4124-9040-BCDC5DB789AF";
        public const string IEnvelopeHistory_IID = "359F789A-0DC0-445D-9887-B65F74966EA4";
        public string Detail { get; set; }
        public string Ip { get; set; }
        public string UserAgent { get; set; }
        public object Date { get; set; }

    }
}
