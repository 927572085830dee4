/*
 * Result of a database step. The constructor sets success and code and looks up the message, so
 * errorMessage matches errorCode when the object is built through it, and the default code is OK.
 */
namespace si.renvilio.tablelink.logic
{
    public class InternalResultModel
    {
        public bool success { get; set; } = false;
        public InternalErrorEnum errorCode { get; set; } = InternalErrorEnum.UNKNOWN;
        public string errorMessage { get; set; } = "";

        public InternalResultModel(bool success, InternalErrorEnum errorCode = InternalErrorEnum.OK)
        {
            this.success = success;
            this.errorCode = errorCode;
            this.errorMessage = InternalErrorDesc.GetErrorDescription(errorCode);
        }

    }
}
