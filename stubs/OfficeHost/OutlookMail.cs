// Stand-in for the Outlook object model (Microsoft.Office.Interop.Outlook): plain classes with
// settable properties, only the members this add-in calls. This file: a mail item and what hangs
// off it (recipients, attachments, address entries, MAPI properties, user properties).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public class MailItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public DateTime SentOn { get; set; }
        public DateTime ReceivedTime { get; set; }
        public string SenderEmailType { get; set; }
        public string SenderEmailAddress { get; set; }
        public string SenderName { get; set; }
        public AddressEntry Sender { get; set; }
        public Recipients Recipients { get; set; } = new Recipients();
        public Attachments Attachments { get; set; } = new Attachments();
        /// <summary>Usually the Folder the mail is stored in.</summary>
        public object Parent { get; set; }
        public Application Application { get; set; }
        public string Categories { get; set; }
        public string EntryID { get; set; }
        public FormDescription FormDescription { get; set; } = new FormDescription();
        public PropertyAccessor PropertyAccessor { get; set; } = new PropertyAccessor();
        public UserProperties UserProperties { get; set; } = new UserProperties();

        /// <summary>How many times Save() was called.</summary>
        public int SaveCount { get; set; }

        /// <summary>Set once Display() was called.</summary>
        public bool Displayed { get; set; }

        public void Save() => SaveCount++;

        public void Display(object modal) => Displayed = true;
    }

    public class FormDescription
    {
        public string MessageClass { get; set; } = "IPM.Note";
    }

    public class Recipients : Collection<Recipient>
    {
        /// <summary>Adds an unresolved To recipient with that address as its address and name.</summary>
        public Recipient Add(string address)
        {
            var recipient = new Recipient { Name = address, Address = address };
            recipient.AddressEntry.Name = address;
            recipient.AddressEntry.Address = address;
            Add(recipient);
            return recipient;
        }

        public bool ResolveAll()
        {
            foreach (var recipient in this)
                recipient.Resolved = true;
            return true;
        }
    }

    public class Recipient
    {
        /// <summary>An OlMailRecipientType value; olTo by default.</summary>
        public int Type { get; set; } = (int)OlMailRecipientType.olTo;
        public string Name { get; set; }
        public string Address { get; set; }
        public PropertyAccessor PropertyAccessor { get; set; } = new PropertyAccessor();
        public AddressEntry AddressEntry { get; set; } = new AddressEntry();
        public bool Resolved { get; set; }

        /// <summary>False for a name NameSpace.CreateRecipient did not know: Resolve() then fails.</summary>
        public bool CanResolve { get; set; } = true;

        public bool Resolve()
        {
            if (CanResolve)
                Resolved = true;
            return Resolved;
        }
    }

    public class AddressEntry
    {
        /// <summary>"EX" for Exchange, "SMTP" for internet addresses.</summary>
        public string Type { get; set; } = "SMTP";
        public string Name { get; set; }
        public string Address { get; set; }
        public OlAddressEntryUserType AddressEntryUserType { get; set; } = OlAddressEntryUserType.olSmtpAddressEntry;
        public PropertyAccessor PropertyAccessor { get; set; } = new PropertyAccessor();

        /// <summary>What GetExchangeUser() answers.</summary>
        public ExchangeUser ExchangeUser { get; set; }

        public ExchangeUser GetExchangeUser() => ExchangeUser;
    }

    public class ExchangeUser
    {
        public string Name { get; set; }
        public string PrimarySmtpAddress { get; set; }
    }

    public class Attachments : Collection<Attachment>
    {
    }

    public class Attachment
    {
        public string FileName { get; set; }
        public OlAttachmentType Type { get; set; } = OlAttachmentType.olByValue;
        public PropertyAccessor PropertyAccessor { get; set; } = new PropertyAccessor();

        /// <summary>The bytes SaveAsFile writes.</summary>
        public byte[] Content { get; set; } = new byte[0];

        public void SaveAsFile(string path) => File.WriteAllBytes(path, Content ?? new byte[0]);
    }

    /// <summary>MAPI properties by schema name; reading one that was not set throws, as the host does.</summary>
    public class PropertyAccessor
    {
        public Dictionary<string, object> Values { get; set; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object GetProperty(string schemaName)
        {
            if (schemaName != null && Values.TryGetValue(schemaName, out var value))
                return value;
            throw new System.Exception("The property \"" + schemaName + "\" is unknown or cannot be found.");
        }
    }

    public class UserProperties : Collection<UserProperty>
    {
        /// <summary>The property with that name if there is one, else a new one added.</summary>
        public UserProperty Add(string name, OlUserPropertyType type)
        {
            var existing = Find(name);
            if (existing != null)
                return existing;
            var property = new UserProperty { Name = name, Type = type };
            Add(property);
            return property;
        }

        public UserProperty Find(string name) =>
            this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public class UserProperty
    {
        public string Name { get; set; }
        public OlUserPropertyType Type { get; set; } = OlUserPropertyType.olText;
        public object Value { get; set; }
    }
}
