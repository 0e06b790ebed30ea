/*
 * Exposes the library's IMAP client through the IImap interface. Each explicit member forwards its
 * arguments to the same-named Imap base method and returns its result unchanged, and the class
 * keeps no state of its own. These members are reachable only through an IImap reference.
 */
using Limilabs.Client.IMAP;
using System.Collections.Generic;

using RENBEBEX.MPService.Common.Interfaces;

namespace RENBEBEX.MPService.Common
{
    public class RENBEBEXImap : Imap, IImap
    {
        #region IImap Members

        void IImap.Connect(string incomingServer, int incomingPort, bool useSSL)
        {
            base.Connect(incomingServer, incomingPort, useSSL);
        }

        void IImap.UseBestLogin(string accountName, string password)
        {
            base.UseBestLogin(accountName, password);
        }

        byte[] IImap.GetMessageByUID(long uid)
        {
            return base.GetMessageByUID(uid);
        }

        void IImap.DeleteMessageByUID(long uid)
        {
            base.DeleteMessageByUID(uid);
        }

        void IImap.Close()
        {
            base.Close();
        }

        /// <summary>
        /// IMAP commands that search or fetch by UID work on a selected folder, so callers select
        /// the inbox before Search and the UID calls.
        /// </summary>
        FolderStatus IImap.SelectInbox()
        {
            return base.SelectInbox();
        }

        List<long> IImap.Search(Flag flag)
        {
            return base.Search(flag);
        }

        #endregion
    }
}
