using System.Runtime.InteropServices;
using System.ServiceModel;

namespace brivatia.online.sync.common
{
    /// <summary>Information the top sync server gives about a tax number and year.</summary>
    [ServiceContract]
    [ComVisible(false)]
    public interface ISinhroInfo
    {
        [OperationContract]
        string VersionMax(string taxNumber, string year);

        [OperationContract]
        string GetYearCodeFromPrimary(string taxNumber, string year);
    }
}
