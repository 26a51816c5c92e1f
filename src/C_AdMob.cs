/*
 * Static wrapper that passes banner ad setup and control calls to AdvertisementHandler. init masks
 * the style and position arguments into the handler's enum values, creates a horizontal banner and
 * enables ads; showAdBanner, hideAdBanner and enableAdvertisement each make one handler call, and
 * refreshAdBanner disables then re-enables ads.
 */
using UnityEngine;
using Admob;

public class C_AdMob
{
	private static bool m_HideAds;
	
	/// <summary>
	/// AD_STYLE_SLIDE is left at 0.
	/// </summary>
	public static int AD_STYLE_FADE = 1; // 1 << 0
	public static int AD_STYLE_SLIDE;

	/// <summary>
	/// Horizontal values 3, 5 and 17 pass the AD_POS_H mask unchanged, so either position argument
	/// may carry a combined horizontal and vertical value.
	/// </summary>
	public static int POS_LEFT = 3;
	public static int POS_RIGHT = 5;
	public static int POS_CENTER = 17;

	/// <summary>
	/// Vertical values 48 and 80 pass the AD_POS_V mask unchanged.
	/// </summary>
	public static int POS_TOP = 48;
	public static int POS_BOTTOM = 80;

	/// <summary>
	/// Both masks are 1, so the in and out animations always get the same style bit: fade gives 1
	/// for both, slide gives 0.
	/// </summary>
	private const int AD_STYLE_IN = 1;
	private const int AD_STYLE_OUT = 1;

	private const int AD_POS_H = 23;
	private const int AD_POS_V = 112;

	
	public static void init(string strKey, int iStyle, int iPositionH, int iPositionV)
	{
		// Masks split combined flags. POS_TOP|POS_LEFT = 51: 51 & 112 = 48 (vertical), 51 & 23 = 3
		// (horizontal). Style keeps only bit 0.
		int iStyleIn = AD_STYLE_IN & iStyle;
		int iStyleOut = AD_STYLE_OUT & iStyle;
		
		int iPosH = AD_POS_H & iPositionH;
		int iPosV = AD_POS_V & iPositionV;

		// Vertical position is passed before horizontal.
		AdvertisementHandler.Instantiate(
		                                strKey, 
		                                 AdvertisementHandler.AdvSize.BANNER, 
		                                 AdvertisementHandler.AdvOrientation.HORIZONTAL, 
		                                 (AdvertisementHandler.Position) iPosV, 
		                                 (AdvertisementHandler.Position) iPosH, 
		                                 true, 
		                                 (AdvertisementHandler.AnimationInType) iStyleIn, 
		                                 (AdvertisementHandler.AnimationOutType)iStyleOut, 
		                                 AdvertisementHandler.LevelOfDebug.NONE
		                                 );

		AdvertisementHandler.EnableAds();
		
	}
	
	public static void showAdBanner()
	{
		Debug.Log("showAdBanner()");

		AdvertisementHandler.ShowAds();
	}
	
	public static void hideAdBanner()
	{
		Debug.Log("hideAdBanner()");

		AdvertisementHandler.HideAds();
	}
	
	/// <summary>
	/// EnableAds runs last, so ads end up enabled after this call.
	/// </summary>
	public static void refreshAdBanner()
	{		
		AdvertisementHandler.DisableAds();
		AdvertisementHandler.EnableAds();
	}
	
	public static void enableAdvertisement()
	{
		AdvertisementHandler.EnableAds();
	}
	
}
