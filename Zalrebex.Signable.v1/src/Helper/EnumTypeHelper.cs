/*
 * Maps the StatusType enum to lowercase status words and back. ConvertStatusTypeToString gives one
 * word for each listed member and "processing" for any other value. ConvertStringToStatusType
 * compares the text against the same words, ignoring case under the current culture, and also
 * accepts "cancelling". The two directions fall back differently: a blank string reads as
 * Processing, while unmatched non-blank text reads as Failed.
 */
using Zalrebex.Signable.v1.Model;
using System;

namespace Zalrebex.Signable.v1.Helper
{
    public static class EnumTypeHelper
    {

        public static String ConvertStatusTypeToString( StatusType type )
        {
            // Every case below assigns its own value, so this initial value never decides the
            // result; the default case sets the fallback.
            String typestatus = "processing";

            switch( type )
            {
                case StatusType.Processing:
                    typestatus = "processing";
                    break;
                case StatusType.Failed:
                    typestatus = "failed";
                    break;
                case StatusType.Sent:
                    typestatus = "sent";
                    break;
                case StatusType.Signed:
                    typestatus = "signed";
                    break;
                case StatusType.Cancelled:
                    typestatus = "cancelled";
                    break;
                case StatusType.Expired:
                    typestatus = "expired";
                    break;
                case StatusType.Rejected:
                    typestatus = "rejected";
                    break;
                case StatusType.Verify:
                    typestatus = "verify";
                    break;
                // Reached by a value outside the listed cases, such as an integer cast to
                // StatusType, and yields "processing".
                default:
                    typestatus = "processing";
                    break;
            }

            return typestatus;
        }

        public static StatusType ConvertStringToStatusType( String type )
        {
            // Returns early for null, empty or whitespace-only input, so type.Equals below is
            // never called on null.
            if( String.IsNullOrWhiteSpace( type ) )
            {
                return StatusType.Processing;
            }

            // Stays Failed when nothing matches, so "pending" or " sent" with a leading space both
            // give Failed.
            StatusType status = StatusType.Failed;

            if( type.Equals( "processing", StringComparison.CurrentCultureIgnoreCase ) )
            {
                status = StatusType.Processing;
            }
            else if( type.Equals( "failed", StringComparison.CurrentCultureIgnoreCase ) )
            {
                status = StatusType.Failed;
            }
            else if( type.Equals( "sent", StringComparison.CurrentCultureIgnoreCase ) )
            {
                status = StatusType.Sent;
            }
            else if( type.Equals( "signed", StringComparison.CurrentCultureIgnoreCase ) )
            {
                status = StatusType.Signed;
            }
            else if( type.Equals( "cancelling", StringComparison.CurrentCultureIgnoreCase ) )
            {
                status = StatusType.Cancelled;
            }
            else if( type.Equals( "cancelled", StringComparison.CurrentCultureIgnoreCase ) )
            {
                status = StatusType.Cancelled;
            }
            else if( type.Equals( "expired", StringComparison.CurrentCultureIgnoreCase ) )
            {
                status = StatusType.Expired;
            }
            else if( type.Equals( "rejected", StringComparison.CurrentCultureIgnoreCase ) )
            {
                status = StatusType.Rejected;
            }
            else if( type.Equals( "verify", StringComparison.CurrentCultureIgnoreCase ) )
            {
                status = StatusType.Verify;
            }

            return status;
        }
    }
}
