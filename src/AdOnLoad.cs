/*
 * On start, asks the external interface to hide banner ads and deactivates background full-screen
 * ads.
 */
using UnityEngine;

public class AdOnLoad : MonoBehaviour
{
	void Start()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
	}
	void Update()
	{
	}
}
