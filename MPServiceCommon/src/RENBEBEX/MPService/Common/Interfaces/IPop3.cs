/*
 * Declares the POP3 client steps as an interface: connect, log in, list all message UIDs, fetch or
 * delete one message by UID, and close; UIDs are strings here, not longs as in IImap.
 */
using System.Collections.Generic;

namespace RENBEBEX.MPService.Common.Interfaces
{

    public interface IPop3
    {
        List<string> GetAll();
        void Connect(string incomingServer, int incomingPort, bool useSSL);
        void UseBestLogin(string accountName, string password);
        byte[] GetMessageByUID(string uid);
        void DeleteMessageByUID(string uid);
        void Close();
    }
}
