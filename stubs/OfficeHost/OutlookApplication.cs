// Stand-in for the Outlook object model (Microsoft.Office.Interop.Outlook): plain classes with
// settable properties, only the members this add-in calls. This file: the application, its
// session, windows, folders and categories.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Holds Application.Application: C# forbids a member named like its own class, so the
    /// property sits on this base (the host's interface of the same name plays that part).
    /// </summary>
    public abstract class _Application
    {
        internal _Application()
        {
        }

        public Application Application => (Application)this;
    }

    public class Application : _Application
    {
        /// <summary>The window ActiveWindow() answers: an Explorer, an Inspector or null.</summary>
        public object Window { get; set; }

        /// <summary>The explorer ActiveExplorer() answers; when null, Window if it is an Explorer.</summary>
        public Explorer Explorer { get; set; }

        public NameSpace Session { get; set; } = new NameSpace();

        /// <summary>Every item made by CreateItem, in order (drafts a test can inspect).</summary>
        public List<object> CreatedItems { get; } = new List<object>();

        public object ActiveWindow() => Window;

        public Explorer ActiveExplorer() => Explorer ?? Window as Explorer;

        public NameSpace GetNamespace(string type) => Session;

        public object CreateItem(OlItemType itemType)
        {
            if (itemType != OlItemType.olMailItem)
                throw new NotSupportedException("The stand-in creates mail items only.");
            var item = new MailItem { Application = this };
            CreatedItems.Add(item);
            return item;
        }
    }

    public class NameSpace
    {
        public Dictionary<OlDefaultFolders, Folder> DefaultFolders { get; set; } = new Dictionary<OlDefaultFolders, Folder>();

        public Recipient CurrentUser { get; set; } = new Recipient();

        public Categories Categories { get; set; } = new Categories();

        public object MAPIOBJECT { get; set; }

        /// <summary>Recipients CreateRecipient can resolve, keyed by name or address (case-insensitive).</summary>
        public Dictionary<string, Recipient> KnownRecipients { get; set; } = new Dictionary<string, Recipient>(StringComparer.OrdinalIgnoreCase);

        public Folder GetDefaultFolder(OlDefaultFolders folderType)
        {
            if (DefaultFolders.TryGetValue(folderType, out var folder))
                return folder;
            throw new System.Exception("The default folder " + folderType + " does not exist in this profile.");
        }

        /// <summary>The known recipient for that name, or a new one that will not resolve.</summary>
        public Recipient CreateRecipient(string recipientName)
        {
            if (recipientName != null && KnownRecipients.TryGetValue(recipientName, out var known))
                return known;
            return new Recipient { Name = recipientName, Address = recipientName, CanResolve = false };
        }
    }

    public class Explorer
    {
        public Selection Selection { get; set; } = new Selection();
    }

    public class Inspector
    {
        public object CurrentItem { get; set; }
    }

    public class Selection : Collection<object>
    {
    }

    public class Folder
    {
        public string EntryID { get; set; }
        public string Name { get; set; }
        public object Parent { get; set; }
    }

    public class Categories : Collection<Category>
    {
        /// <summary>The category with that name (case-insensitive), or null.</summary>
        public Category this[string name] =>
            this.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

        public Category Add(string name, OlCategoryColor color = OlCategoryColor.olCategoryColorNone,
            OlCategoryShortcutKey shortcutKey = OlCategoryShortcutKey.olCategoryShortcutKeyNone)
        {
            var category = new Category { Name = name, Color = color, ShortcutKey = shortcutKey };
            Add(category);
            return category;
        }
    }

    public class Category
    {
        public string Name { get; set; }
        public OlCategoryColor Color { get; set; }
        public OlCategoryShortcutKey ShortcutKey { get; set; }
    }
}
