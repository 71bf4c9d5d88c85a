/*
 * Runs OutlookContactsService against the CSV-backed Outlook stub, which it points at a temporary
 * file through OUTLOOK_CONTACTS. One test checks how names map and that blank addresses are
 * dropped. The other checks for a null result when the variable is unset, the case in which the
 * stub's Application throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace OutlookContacts.Tests
{
    public class OutlookContactsServiceTests
    {
        [Fact]
        public async Task GetContactsAsyncReadsNamesAndNonBlankAddresses()
        {
            var path = Path.GetTempFileName();
            // Header cells must match ContactItem property names because the stub sets properties
            // by reflection. Bob's row has only two cells, so his address properties stay null.
            // Ann's second address is only spaces.
            File.WriteAllLines(path, new[]
            {
                "FullName,FirstName,MiddleName,LastName,Suffix,Email1Address,Email1AddressType,Email2Address,Email2AddressType,Email3Address,Email3AddressType",
                "Ann B. Smith Jr.,Ann,Beth,Smith,Jr.,ann@example.org,SMTP,  ,SMTP,ann@work.example,EX",
                "Bob,Bob",
            });
            Environment.SetEnvironmentVariable("OUTLOOK_CONTACTS", path);

            var contacts = (await new OutlookContactsService().GetContactsAsync(CancellationToken.None)).ToList();
            File.Delete(path);

            Assert.Equal(2, contacts.Count);
            var name = contacts[0].Name;
            // Prefix is expected to be empty because the stub ContactItem has no prefix property.
            Assert.Equal(
                new[] { "Ann B. Smith Jr.", string.Empty, "Ann", "Smith", "Beth", "Jr." },
                new[] { name.DisplayName, name.Prefix, name.GivenName, name.FamilyName, name.MiddleName, name.Suffix });
            // Only the two non-blank addresses remain, in Email1, Email3 order.
            Assert.Equal(
                new[] { "ann@example.org SMTP", "ann@work.example EX" },
                contacts[0].EmailAddresses.Select(e => e.Address + " " + e.Type));
            Assert.Empty(contacts[1].EmailAddresses);
        }

        [Fact]
        public async Task GetContactsAsyncReturnsNullWhereOutlookFails()
        {
            Environment.SetEnvironmentVariable("OUTLOOK_CONTACTS", null);

            Assert.Null(await new OutlookContactsService().GetContactsAsync(CancellationToken.None));
        }
    }
}
