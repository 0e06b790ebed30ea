/*
 * Exposes the library's POP3 client through the IPop3 interface. Each explicit member forwards to
 * the same-named Pop3 base method with the same arguments and returns its result unchanged, and
 * the class holds no state of its own.
 */
using Limilabs.Client.POP3;
using System.Collections.Generic;
using RENBEBEX.MPService.Common.Interfaces;

namespace RENBEBEX.MPService.Common
{
    public class RENBEBEXPop3: Pop3, IPop3
    {
        #region IPop3 Members

        /// <summary>
        /// Returns a list of strings, which is the same type GetMessageByUID and DeleteMessageByUID
        /// take, unlike the long UIDs of the IMAP wrapper.
        /// </summary>
        List<string> IPop3.GetAll()
        {
            return base.GetAll();
        }

        void IPop3.Connect(string incomingServer, int incomingPort, bool useSSL)
        {
            base.Connect(incomingServer, incomingPort, useSSL);
        }

        void IPop3.UseBestLogin(string accountName, string password)
        {
            base.UseBestLogin(accountName, password);
        }

        byte[] IPop3.GetMessageByUID(string uid)
        {
            return base.GetMessageByUID(uid);
        }

        void IPop3.DeleteMessageByUID(string uid)
        {
            base.DeleteMessageByUID(uid);
        }

        void IPop3.Close()
        {
            base.Close();
        }

        #endregion
    }
}
