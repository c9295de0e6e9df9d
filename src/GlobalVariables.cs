/// <summary>
/// Holds the PlayerPrefs key names for the coin total and the unlocked-trains string.
/// </summary>
public class GlobalVariables
{
	public static string sTotalCoinsAvaliable = "Coins";
	public static string sTrainsUnlockedString = "TrainsUnlocked";
}
