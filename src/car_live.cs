/// <summary>
/// The car's health, which the garage shops repair up to 100.
/// </summary>
public class car_live {
	public static float health;
}
