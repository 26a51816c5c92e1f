/*
 * Places a touch-zone GUITexture for the control chosen in m_Sticks. On every frame CheckKey puts
 * a 100 by 100 pixel inset at a percentage of the current screen size. When the screen size
 * changes, Update also scales the inset's position by the ratio of new size to old size.
 */
using UnityEngine;

/* Code should be placed on Touch Zone*/

public class GuiResolutionIndependant : MonoBehaviour 
{

	public enum Sticks
	{
		FIRE,
		PAUSE,
		SECONDARYWEAPON,
		CAMERANAV,
		DEFAULT
	};

	public Sticks m_Sticks;

	private Vector2 m_ScreenResolution;
	private Rect 	m_Rect;

	int touchZoneWidth = 100;
	int touchZoneHeight = 100;

	Vector2 	m_ResolutionRatio;

	Vector2	m_ScreenResolutionToConsider;

	public Vector2 m_FireScreenPosPercent;
	public Vector2 m_PauseScreenPosPercent;
	public Vector2 m_SecWeaponScreenPosPercent;
	public Vector2 m_CameraNavSCreenPosPercent;
	// Use this for initialization
	void Start () 
	{
		m_ScreenResolution = new Vector2(Screen.width,Screen.height);
		
		// The ratio against 854 by 480 is read only until the first resize, when Update overwrites
		// it.
		m_ScreenResolutionToConsider = new Vector2(854, 480);
		
		
		m_ResolutionRatio.x = Screen.width / m_ScreenResolutionToConsider.x;
		m_ResolutionRatio.y = Screen.height / m_ScreenResolutionToConsider.y;
		
		//touch zone positions as percentages of the screen size
		m_FireScreenPosPercent = new Vector2(80,30);
		// Start replaces any Inspector values for all four percentages, so only these literals
		// take effect.
		m_PauseScreenPosPercent = new Vector2(80,80);
		m_SecWeaponScreenPosPercent = new Vector2(10,80);
		m_CameraNavSCreenPosPercent = new Vector2(30,30);
	}
	
	// Update is called once per frame
	void Update () 
	{
		CheckKey();
		
		if(Screen.width != m_ScreenResolution.x || Screen.height != m_ScreenResolution.y)
		{
			// The ratio is new size to old size, so positions follow the screen and do not compound.
			m_ResolutionRatio.x = Screen.width / m_ScreenResolution.x;
			m_ResolutionRatio.y = Screen.height / m_ScreenResolution.y;
			
			m_ScreenResolution = new Vector2(Screen.width,Screen.height);
			
			
			Rect _ScreenRect = guiTexture.pixelInset;
			
			_ScreenRect = new Rect(_ScreenRect.x * m_ResolutionRatio.x,_ScreenRect.y * m_ResolutionRatio.y,
			                       _ScreenRect.width,_ScreenRect.height);
			
			
			guiTexture.pixelInset = _ScreenRect;
		}
		
	}

	/// <summary>
	/// On a 1280 by 720 screen, FIRE at 80 and 30 percent gives an inset at x 1024 and y 216.
	/// CheckKey runs before the resize check on each frame. At 640 wide both paths give x 512, so
	/// the resize scaling agrees with the percentages.
	/// </summary>
	private void CheckKey()
	{
		switch (m_Sticks) 
		{
		case Sticks.FIRE:
			{
				guiTexture.pixelInset = new Rect(Screen.width * m_FireScreenPosPercent.x / 100, Screen.height * m_FireScreenPosPercent.y / 100, touchZoneWidth, touchZoneHeight);
			}
			break;
			
		case Sticks.PAUSE:
			{
				guiTexture.pixelInset = new Rect(Screen.width * m_PauseScreenPosPercent.x / 100, Screen.height * m_PauseScreenPosPercent.y / 100, touchZoneWidth, touchZoneHeight);
			}
			break;
			
		case Sticks.SECONDARYWEAPON:
			{
				guiTexture.pixelInset = new Rect(Screen.width * m_SecWeaponScreenPosPercent.x / 100, Screen.height * m_SecWeaponScreenPosPercent.y / 100, touchZoneWidth, touchZoneHeight);
			}
			break;
			
		case Sticks.CAMERANAV:
			{
				guiTexture.pixelInset = new Rect(Screen.width * m_CameraNavSCreenPosPercent.x / 100, Screen.height * m_CameraNavSCreenPosPercent.y / 100, touchZoneWidth, touchZoneHeight);
			}
			break;
		// DEFAULT leaves the inset as it was, so only the resize scaling in Update ever moves it.
		default:
			{	}
			break;
		}
	}
}
