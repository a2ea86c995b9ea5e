using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Outlook;

namespace e_spis_Outlook_plugin
{
    public static class MailItemExtensions
    {
        private const string PrTransportMessageHeaders = "http://schemas.microsoft.com/mapi/proptag/0x007D001E";

        /// <summary>
        /// The message's transport headers by name. Folded lines are joined to the header they
        /// continue; a mail without headers (a draft, for one) gives an empty lookup.
        /// </summary>
        public static ILookup<string, string> HeaderLookup(this MailItem mailItem)
        {
            string headers = null;
            try
            {
                headers = mailItem.PropertyAccessor.GetProperty(PrTransportMessageHeaders) as string;
            }
            catch (System.Exception)
            {
                // The property is missing on mails that never travelled.
            }

            var unfolded = Regex.Replace(headers ?? string.Empty, @"\r?\n(?=[ \t])", string.Empty);
            return unfolded.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Split(new[] { ':' }, 2))
                .Where(parts => parts.Length == 2)
                .ToLookup(parts => parts[0].Trim(), parts => parts[1].Trim());
        }
    }
}
