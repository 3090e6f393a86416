/*
 * Allows every non-full-screen request, and allows a full-screen ad only once the interval has
 * passed since the last allowed one, then sets the interval to 30 seconds.
 */
using UnityEngine;


public class AdsHandler : MonoBehaviour
{
	private float mfPrevAdsShownTime;

    public float _fAdsDisplayInterval;

    public bool IsAdsDisplayAllowed(eEXTERNAL_REQ_TYPE eExtRequestType)
	{
		if( eExtRequestType != eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads)
		return true;

		if( Time.realtimeSinceStartup - mfPrevAdsShownTime < _fAdsDisplayInterval)
		return false;

		_fAdsDisplayInterval = 30;
		mfPrevAdsShownTime = Time.realtimeSinceStartup;
		return true;
	}	
}
