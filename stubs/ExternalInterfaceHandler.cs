// A stand-in for the native ad bridge (ad services are not rebuilt here): it shows no ad and only
// keeps what the requests asked for, so that a run can read it back.

public enum eEXTERNAL_REQ_TYPE { Hide_Banner_Ads }

public enum eEXTERNAL_BackGround_FullAds { Activate, Deactivate }

public class ExternalInterfaceHandler {
	public delegate void ExternalResponse(string response);

	private static readonly ExternalInterfaceHandler mInstance = new ExternalInterfaceHandler();

	public static ExternalInterfaceHandler Instance {
		get {
			return mInstance;
		}
	}

	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds { get; set; } = eEXTERNAL_BackGround_FullAds.Activate;

	public bool BannerShown { get; set; } = true;

	public void SendRequest(eEXTERNAL_REQ_TYPE type, string data, ExternalResponse callback) {
		if (type == eEXTERNAL_REQ_TYPE.Hide_Banner_Ads) {
			BannerShown = false;
		}
		if (callback != null) {
			callback(string.Empty);
		}
	}
}
