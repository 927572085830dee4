/*
 * Defines the WCF contract for querying a state for a tax number and year, and for locking or
 * unlocking several tables in one call.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace si.renvilio.azure.v2
{
    [ServiceContract]
    internal interface IControllService
    {
        [OperationContract]
        int State(string taxNumber, string yearCode);
        
        [OperationContract]
        bool Lock(string taxNumber, string yearCode, string[] tableNames);

        [OperationContract]
        bool Unlock(string taxNumber, string yearCode, string[] tableNames);
    }
}
