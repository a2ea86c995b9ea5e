// Stand-in for Redemption (the Outlook MAPI library): only the session and account list the
// add-in reads. A session's accounts are those of the profile it is attached to: tests put an
// RDOAccounts into the Outlook NameSpace.MAPIOBJECT, which the add-in copies to RDOSession.MAPIOBJECT.
using System.Collections.ObjectModel;

namespace Redemption
{
    public static class RedemptionLoader
    {
        public static RDOSession new_RDOSession() => new RDOSession();
    }

    public class RDOSession
    {
        public object MAPIOBJECT { get; set; }

        public RDOAccounts Accounts => MAPIOBJECT as RDOAccounts ?? new RDOAccounts();
    }

    public class RDOAccounts : Collection<RDOAccount>
    {
    }

    public class RDOAccount
    {
        public string Name { get; set; }
        public string SMTPAddress { get; set; }
    }
}
