// Stand-in for the Outlook object model (Microsoft.Office.Interop.Outlook): the enumerations,
// with only the members this add-in uses (and a few neighbours that tests need to build mails).
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlMailRecipientType
    {
        olOriginator = 0,
        olTo = 1,
        olCC = 2,
        olBCC = 3,
    }

    public enum OlCategoryColor
    {
        olCategoryColorNone = 0,
        olCategoryColorBlue = 8,
        olCategoryColorPurple = 9,
    }

    public enum OlCategoryShortcutKey
    {
        olCategoryShortcutKeyNone = 0,
    }

    public enum OlItemType
    {
        olMailItem = 0,
    }

    public enum OlAttachmentType
    {
        olByValue = 1,
        olByReference = 4,
        olEmbeddeditem = 5,
        olOLE = 6,
    }

    public enum OlAddressEntryUserType
    {
        olExchangeUserAddressEntry = 0,
        olExchangeRemoteUserAddressEntry = 5,
        olOutlookContactAddressEntry = 10,
        olSmtpAddressEntry = 30,
        olOtherAddressEntry = 40,
    }

    public enum OlDefaultFolders
    {
        olFolderOutbox = 4,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderDrafts = 16,
    }

    public enum OlUserPropertyType
    {
        olText = 1,
    }
}
