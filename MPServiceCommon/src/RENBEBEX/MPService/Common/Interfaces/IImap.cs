/*
 * Declares the IMAP client steps as an interface: connect, log in, select the inbox, search by
 * flag for long UIDs, fetch a message's raw bytes or delete it by UID, and close.
 */
using System.Collections.Generic;
using Limilabs.Client.IMAP;
using Limilabs.Mail.MIME;

namespace RENBEBEX.MPService.Common.Interfaces
{
    public interface IImap
    {
        void Connect(string incomingServer, int incomingPort, bool useSSL);
        void UseBestLogin(string accountName, string password);
        byte[] GetMessageByUID(long uid);
        void DeleteMessageByUID(long uid);
        void Close();
        FolderStatus SelectInbox();
        List<long> Search(Flag flag);
    }
}
