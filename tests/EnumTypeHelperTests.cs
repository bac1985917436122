/*
 * Checks the two-way mapping between status text and StatusType through EnumTypeHelper, including
 * the fallbacks for text or values it does not know.
 */
using Xunit;
using Zalrebex.Signable.v1.Helper;
using Zalrebex.Signable.v1.Model;

namespace Zalrebex.Signable.v1.Tests
{
    public class EnumTypeHelperTests
    {
        /// <summary>
        /// Matching ignores case, as SENT shows; cancelling and cancelled both give Cancelled,
        /// blank or null text gives Processing, and any other unknown text gives Failed.
        /// </summary>
        [Theory]
        [InlineData("processing", StatusType.Processing)]
        [InlineData("SENT", StatusType.Sent)]
        [InlineData("signed", StatusType.Signed)]
        [InlineData("cancelling", StatusType.Cancelled)]
        [InlineData("cancelled", StatusType.Cancelled)]
        [InlineData("expired", StatusType.Expired)]
        [InlineData("rejected", StatusType.Rejected)]
        [InlineData("verify", StatusType.Verify)]
        [InlineData("failed", StatusType.Failed)]
        [InlineData("  ", StatusType.Processing)]
        [InlineData(null, StatusType.Processing)]
        [InlineData("no such status", StatusType.Failed)]
        public void TextBecomesStatus(string text, StatusType expected)
        {
            Assert.Equal(expected, EnumTypeHelper.ConvertStringToStatusType(text));
        }

        /// <summary>
        /// An enum value with no name, here 99, comes back as processing.
        /// </summary>
        [Theory]
        [InlineData(StatusType.Cancelled, "cancelled")]
        [InlineData(StatusType.Rejected, "rejected")]
        [InlineData(StatusType.Verify, "verify")]
        [InlineData((StatusType)99, "processing")]
        public void StatusBecomesText(StatusType status, string expected)
        {
            Assert.Equal(expected, EnumTypeHelper.ConvertStatusTypeToString(status));
        }
    }
}
