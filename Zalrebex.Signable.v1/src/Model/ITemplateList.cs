/*
 * Declares one page of templates, with Offset, Limit, TotalTemplates and a Next string. Templates
 * holds the page entries, and the record ends with the HTTP status and error fields.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrebex.Signable.v1.Model
{
    [ComVisible(true)]
    [Guid(TemplateList.ITemplateList_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITemplateList
    {
        [DispId(1)]
        int Http { get; set; }
        [DispId(2)]
        int Offset { get; set; }
        [DispId(3)]
        int Limit { get; set; }
        [DispId(4)]
        int TotalTemplates { get; set; }
        [DispId(5)]
        string Next { get; set; }
        /// <summary>
        /// Has only a getter, so the contained collection is changed through its own members and
        /// not replaced.
        /// </summary>
        [DispId(6)]
        ITemplateCollection Templates { get; }
        [DispId(7)]
        int HttpStatusCode { get; set; }
        [DispId(8)]
        int ErrorCode { get; set; }
        [DispId(9)]
        string ErrorMessage { get; set; }
    }
}
