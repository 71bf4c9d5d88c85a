/*
 * Reads the default Outlook contacts folder through COM interop on a thread-pool task. Each
 * contact item becomes an `OutlookContact` with up to three non-blank addresses and a name. Null
 * comes back when the folder can't be reached or any exception occurs.
 */
using Microsoft.Office.Interop.Outlook;
using MyFamily.Shared.Contacts;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace OutlookContacts
{
    public interface IOutlookContactsService
    {
        Task<IEnumerable<IContact>> GetContactsAsync(CancellationToken ct);
    }

    public class OutlookContactsService : IOutlookContactsService
    {
        public Task<IEnumerable<IContact>> GetContactsAsync(CancellationToken ct)
        {
            // A token already cancelled before the task starts gives a cancelled task. Once the
            // work is running, the loop never checks the token.
            return Task.Run(() => { return this.GetContactsAsyncInternal(ct); }, ct);
        }

        private IEnumerable<IContact> GetContactsAsyncInternal(CancellationToken ct)
        {
            try
            {
                var result = new List<IContact>();
                var outlookObj = new Application();
                var outlookNS = outlookObj?.GetNamespace("MAPI");
                var contactsFolder = outlookNS?.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                if (contactsFolder == null)
                {
                    return null;
                }

                // Outlook item collections are 1-based, so a count of 3 visits indexes 1, 2 and 3.
                for (int index = 1; index < contactsFolder.Items.Count + 1; index++)
                {
                    // Folder entries that aren't `ContactItem` are skipped and add nothing to the
                    // result.
                    if (!(contactsFolder.Items[index] is ContactItem item))
                    {
                        continue;
                    }

                    var emails = new List<IEmailAddress>();
                    // Blank or whitespace slots are left out, so the list keeps slot order and
                    // holds zero to three addresses.
                    if (!string.IsNullOrWhiteSpace(item.Email1Address))
                    {
                        emails.Add(new OutlookEMail(item.Email1Address, item.Email1AddressType));
                    }

                    if (!string.IsNullOrWhiteSpace(item.Email2Address))
                    {
                        emails.Add(new OutlookEMail(item.Email2Address, item.Email2AddressType));
                    }

                    if (!string.IsNullOrWhiteSpace(item.Email3Address))
                    {
                        emails.Add(new OutlookEMail(item.Email3Address, item.Email3AddressType));
                    }

                    // `FullName` becomes the display name, and `LastName` fills the family-name
                    // position.
                    var name = new OutlookContactName(item.FullName, string.Empty, item.FirstName, item.LastName, item.MiddleName, item.Suffix);
                    result.Add(new OutlookContact(emails, name));
                }

                return result;
            }
            catch (Exception e)
            {
                // Callers can't tell a failure from a missing folder, since both return null.
                Console.WriteLine("Failed: {0}", e.ToString());
                return null;
            }
        }
    }
}
