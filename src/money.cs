/// <summary>
/// The player's balance, shared by the shops and the garage menu: money1 is money, crystal1 crystals.
/// </summary>
public class money {
	public static float money1;
	public static float crystal1;
}
