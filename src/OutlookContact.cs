/*
 * Immutable data holders that carry contact details through the shared contact interfaces. Only
 * code in this assembly can create them, because the constructors are internal; the service does
 * so for each Outlook contact. An `OutlookContact` pairs a sequence of `OutlookEMail` values with
 * one `OutlookContactName`.
 */
using MyFamily.Shared.Contacts;
using System;
using System.Collections.Generic;

namespace OutlookContacts
{
    public class OutlookContact : IContact, IDisposable
    {
        internal OutlookContact(IEnumerable<IEmailAddress> emails, IName name)
        {
            // The caller's sequence is stored as given. Later changes to that collection show
            // through this property.
            this.EmailAddresses = emails;
            this.Name = name;
        }

        public IEnumerable<IEmailAddress> EmailAddresses
        {
            get;
        }

        public IName Name
        {
            get;
        }

        /// <summary>
        /// The body is empty, so disposing releases nothing and is harmless to call repeatedly.
        /// </summary>
        public void Dispose()
        {
        }
    }

    internal class OutlookContactName : IName
    {
        internal OutlookContactName(string displayName, string prefix, string givenName, string familyName, string middleName, string suffix)
        {
            this.DisplayName = displayName;
            // The service always passes an empty string here.
            this.Prefix = prefix;
            this.GivenName = givenName;
            this.FamilyName = familyName;
            this.MiddleName = middleName;
            this.Suffix = suffix;
        }

        public string DisplayName { get; }

        public string Prefix { get; }

        public string GivenName { get; }

        public string FamilyName { get; }

        public string MiddleName { get; }

        public string Suffix { get; }
    }

    internal class OutlookEMail : IEmailAddress
    {
        internal OutlookEMail(string address, string type)
        {
            this.Address = address;
            this.Type = type;
        }

        public string Address { get; }

        public string Type { get; }
    }
}
