namespace si.renvilio.net.utils.general {
	/// <summary>
	/// The request kinds HttpService.ExecuteRequest sends.
	/// </summary>
	public enum HttpMethodEnum {
		GET,
		DELETE,
		POSTTEXT,
		POSTJSON,
		POSTMULTIPART,
		PUTTEXT,
		PUTJSON,
		PUTMULTIPART
	}
}
