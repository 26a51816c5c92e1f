/// <summary>
/// The sounds SoundManager plays, in the order of its clips.
/// </summary>
public enum eSound
{
	MENU,
	WIN,
	LOSE,
	laser_gun,
	enemies_unit_destroyed
}
