// A stand-in for the native ad bridge (ad services are not rebuilt here): it shows no ad and only
// keeps what the requests asked for, so that a run can read it back.

public enum eEXTERNAL_REQ_TYPE { Hide_Banner_Ads }

public enum eEXTERNAL_BackGround_FullAds { Activate, Deactivate }

public class ExternalInterfaceHandler {
	public delegate void ExternalResponse(string response);

	public static readonly ExternalInterfaceHandler Instance = new ExternalInterfaceHandler();

	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;

	public bool BannerShown = true;

	public void SendRequest(eEXTERNAL_REQ_TYPE type, string data, ExternalResponse callback) {
		if (type == eEXTERNAL_REQ_TYPE.Hide_Banner_Ads) {
			BannerShown = false;
		}
	}
}
