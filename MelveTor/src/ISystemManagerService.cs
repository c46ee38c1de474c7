/*
 * Declares the WCF contract for importing a byte package with two string ids, reading server and
 * database versions, and testing the connection.
 */
using System.ServiceModel;

namespace MelveTor
{
    [ServiceContract]
    public interface ISystemManagerService
    {
        [OperationContract]
        int ImportTryout(string uid, string mac, byte[] package);
        [OperationContract]
        string getServerVersion();
        [OperationContract]
        string getDataBaseVersion();
        [OperationContract]
        void testConnect();
    } 
}
