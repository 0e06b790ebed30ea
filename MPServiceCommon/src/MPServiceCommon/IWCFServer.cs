using System.Collections.Generic;
using System.ServiceModel;

namespace MPServiceCommon
{
    /// <summary>
    /// WCF contract that clients use to query and drive the import service.
    /// </summary>
    [ServiceContract]
    public interface IWCFServer
    {
        [OperationContract]
        List<ImportFile> FileQueue();

        [OperationContract]
        List<MP5Database> Databases();

        /// <summary>
        /// The database is passed by value over the wire, so the service gets a copy built from
        /// what the client sent.
        /// </summary>
        [OperationContract]
        List<MP5Application> Applications(MP5Database myDB);

        /// <summary>
        /// The application and database are named by string, not by the objects returned from
        /// Applications and Databases.
        /// </summary>
        [OperationContract]
        void RunApplication(string appName, string dbName);

        //used to check if the service is initialised and running.
        [OperationContract]
        bool ServiceInitialised();

        //used find out the service version
        [OperationContract]
        string ServiceVersion();

        //retrieve the connection file details
        [OperationContract]
        string ConnectionFile();

        [OperationContract]
        int GetCurrentProcessCount();
    }
}
