/*
 * Reads the contacts through OutlookContactsService and writes one console line per contact: the
 * display name, then its email addresses as "address (type)" joined by commas. A null result ends
 * the program with no output.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace OutlookContacts.Example
{
    public static class Program
    {
        public static async Task Main()
        {
            var contacts = await new OutlookContactsService().GetContactsAsync(CancellationToken.None);
            if (contacts == null)
            {
                return;
            }

            foreach (var contact in contacts)
            {
                var emails = contact.EmailAddresses.Select(e => string.Format("{0} ({1})", e.Address, e.Type));
                Console.WriteLine("{0}: {1}", contact.Name.DisplayName, string.Join(", ", emails));
            }
        }
    }
}
