// Stand-in for the Admob banner plug-in (not Admob): no ad is fetched or shown; it records that it was
// set up, whether the banner was last shown, and how often it was shown or hidden.
namespace Admob
{
	public class AdvertisementHandler
	{
		public enum AdvSize { BANNER }
		public enum AdvOrientation { HORIZONTAL }
		public enum Position { }
		public enum AnimationInType { }
		public enum AnimationOutType { }
		public enum LevelOfDebug { NONE }

		public static bool m_Instantiated;
		public static bool m_Shown;
		public static int m_ShowCount;
		public static int m_HideCount;

		public static void Instantiate(string a_Key, AdvSize a_Size, AdvOrientation a_Orientation, Position a_Vertical, Position a_Horizontal, bool a_Test, AnimationInType a_In, AnimationOutType a_Out, LevelOfDebug a_Debug)
		{
			m_Instantiated = true;
		}

		public static void EnableAds()
		{
		}

		public static void DisableAds()
		{
		}

		public static void ShowAds()
		{
			m_Shown = true;
			m_ShowCount++;
		}

		public static void HideAds()
		{
			m_Shown = false;
			m_HideCount++;
		}
	}
}
