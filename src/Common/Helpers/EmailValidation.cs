using System;
using System.Net.Mail;

namespace Common.Helpers
{
    public static class EmailValidation
    {
        /// <summary>
        /// True for a bare address such as "jan.novak@example.cz"; a display name, a missing
        /// domain or any other text gives false.
        /// </summary>
        public static bool IsEmailAddressWellFormatted(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                return false;
            }
            try
            {
                var address = new MailAddress(email);
                return address.Address == email.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
