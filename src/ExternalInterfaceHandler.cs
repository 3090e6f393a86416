using UnityEngine;

public enum eEXTERNAL_REQ_TYPE
{
	Show_FullScreen_Ads,
	Hide_Banner_Ads,
	Show_Score,
	Send_Score,
	RateApplication,
	MicStatus,
	InAppConsumable,
	InAppNonConsumable
}

public enum eEXTERNAL_Build_Type
{
	FreeWithAlphonso
}

public delegate void ExternalRequestCallback(eEXTERNAL_REQ_TYPE eRequestType, string strRequestedData, string result);

/// <summary>
/// The game's bridge to the phone's platform (ads, billing, leaderboard, rating, mic). A request
/// is handed to the platform; its answer ("true" or "false") goes to the callback with the type
/// and the data sent.
/// </summary>
public class ExternalInterfaceHandler : MonoBehaviour
{
	public static ExternalInterfaceHandler Instance;
	public eEXTERNAL_Build_Type BuildType;
	public AdsHandler _AdsHandler;

	public bool IsMicOn
	{
		get { return Platform.PhonePlatform.IsMicOn; }
	}

	void Awake()
	{
		Instance = this;
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE eRequestType, string strRequestedData = "", ExternalRequestCallback callback = null)
	{
		if(eRequestType == eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads && PlayerPrefs.GetInt("IsAdsRemoved") == 1)
		{
			return;
		}
		if(!_AdsHandler.IsAdsDisplayAllowed(eRequestType))
		{
			return;
		}
		string result = Platform.PhonePlatform.Request(eRequestType.ToString(), strRequestedData);
		if(callback != null)
		{
			callback(eRequestType, strRequestedData, result);
		}
	}
}
