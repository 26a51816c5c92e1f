/// <summary>
/// The camera sensitivity the settings slider shows.
/// </summary>
public class Sensitivity
{
	public static float m_slider;
}
