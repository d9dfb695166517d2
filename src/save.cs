/// <summary>
/// Saved settings: language_ru switches the texts to Russian.
/// </summary>
public class save {
	public static bool language_ru;
}
