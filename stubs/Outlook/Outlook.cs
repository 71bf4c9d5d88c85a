// Plain stand-in for Outlook's interop assembly, which cannot run here: its default contacts
// folder holds the contacts of the CSV file that OUTLOOK_CONTACTS names (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderContacts = 10,
    }

    public class Application
    {
        private readonly string path = Environment.GetEnvironmentVariable("OUTLOOK_CONTACTS")
            ?? throw new InvalidOperationException("Outlook is not installed.");

        /// <summary>
        /// The type argument is ignored here, while Outlook's own GetNamespace accepts only "MAPI".
        /// </summary>
        public NameSpace GetNamespace(string type)
        {
            return new NameSpace(this.path);
        }
    }

    public class NameSpace
    {
        private readonly string path;

        internal NameSpace(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The folder argument is ignored, so every call rereads the CSV and returns all its rows
        /// as contacts, whereas Outlook returns the folder of the requested kind.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
        {
            var lines = File.ReadAllLines(this.path);
            var header = lines[0].Split(',');
            var contacts = new MAPIFolder();
            foreach (var line in lines.Skip(1))
            {
                var item = new ContactItem();
                var cells = line.Split(',');
                for (int index = 0; index < cells.Length; index++)
                {
                    typeof(ContactItem).GetProperty(header[index]).SetValue(item, cells[index]);
                }

                contacts.Items.Add(item);
            }

            return contacts;
        }
    }

    public class MAPIFolder
    {
        public Items Items { get; } = new Items();
    }

    public class Items : List<object>
    {
        public new object this[int index] => base[index - 1];
    }

    public class ContactItem
    {
        public string FullName { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string Suffix { get; set; }

        public string Email1Address { get; set; }

        public string Email1AddressType { get; set; }

        public string Email2Address { get; set; }

        public string Email2AddressType { get; set; }

        public string Email3Address { get; set; }

        public string Email3AddressType { get; set; }
    }
}
