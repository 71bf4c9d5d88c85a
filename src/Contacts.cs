/*
 * Read-only views of a contact: its name parts and typed email addresses. The tests expect the
 * Outlook service to fill DisplayName from FullName and to give an empty Prefix.
 */
using System.Collections.Generic;

namespace MyFamily.Shared.Contacts
{
    public interface IContact
    {
        IEnumerable<IEmailAddress> EmailAddresses { get; }

        IName Name { get; }
    }

    public interface IName
    {
        string DisplayName { get; }

        string Prefix { get; }

        string GivenName { get; }

        string FamilyName { get; }

        string MiddleName { get; }

        string Suffix { get; }
    }

    public interface IEmailAddress
    {
        string Address { get; }

        string Type { get; }
    }
}
