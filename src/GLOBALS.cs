/// <summary>
/// Holds shared constants: a Y position for a sliding panel, names for enemies, levels and the main
/// menu, and the level numbers.
/// </summary>
public class GLOBALS
{
	public const float YPOS_OF_SLIDING_PANEL = -946.2321f;
}

public class Strings
{
	public const string ENEMY_NAME_FIGHTER = "Fighter";
	public const string ENEMY_NAME_BOMBER = "Bomber";
	public const string ENEMY_NAME_HEAVYBOMBER = "HeavyBomber";
	public const string ENEMY_NAME_SHIELDBREAKERS = "ShieldBreakers";
	public const string ENEMY_NAME_BATTLESHIP = "BattleShip";
	public const string ENEMY_NAME_MOTHERSHIP = "MotherShip";

	public const string LEVEL_NAME_GAME = "GameLevel";
	public const string LEVEL_NAME_MANAGER = "Manager";
	public const string LEVEL_NAME_LOADING = "Loadingscreen";
	public const string MAINMENU_NAME = "MainMenuPanel_v1.0.1";

	/// <summary>
	/// Each level constant equals its own suffix, 1 through 5.
	/// </summary>
	public const int LEVEL_1 = 1;
	public const int LEVEL_2 = 2;
	public const int LEVEL_3 = 3;
	public const int LEVEL_4 = 4;
	public const int LEVEL_5 = 5;


}
