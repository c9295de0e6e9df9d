// The engine's part, as Unity would do it: builds the scene, wires the inspector fields and starts the scripts,
// then turns each line of standard input into a player's action or game time passing.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
	/// <summary>
	/// Build sets these, and the tests read them to reach the built store, menu and config
	/// component.
	/// </summary>
	public static Store store;
	public static GameObject menu;
	public static GameConfigs2015 configs;

	/// <summary>
	/// AddComponent runs each Awake at once, and every inspector field is set before Start is sent,
	/// so each Start finds its fields already wired.
	/// </summary>
	public static void Build(bool tester)
	{
		GameObject titleCam = new GameObject("TitleCam");
		// The title camera and the menu start hidden, and closing the store with TitleCam set
		// shows them again.
		titleCam.SetActive(false);
		Camera.main = titleCam.AddComponent<Camera>();
		menu = new GameObject("Menu");
		menu.SetActive(false);
		titleCam.AddComponent<TitleMenu>().Menu = menu;
		new GameObject("PlusButtons").AddComponent<PlusButtonsAPIExample>();

		store = new GameObject("Store").AddComponent<Store>();
		store.TitleCam = titleCam;
		// There is one price label and one button per SKU, and the index goes into the name, so
		// the second button is "Button1".
		store.BuyPrices = InAppPurchaseManager.allSkus.Select((sku, i) => new GameObject("Price" + i).AddComponent<Text>()).ToArray();
		store.AllButtons = InAppPurchaseManager.allSkus.Select((sku, i) => new GameObject("Button" + i)).ToArray();

		GameObject game = new GameObject("Game");
		game.AddComponent<InAppPurchaseManager>();
		game.AddComponent<PushNotificator>();
		GameObject settings = new GameObject("Configs");
		settings.AddComponent<gameConfigs>();
		configs = settings.AddComponent<GameConfigs2015>();
		configs.Tester = tester;

		store.gameObject.SendMessage("Start");
		game.SendMessage("Start");
		settings.SendMessage("Start");
	}

	static void Main(string[] args)
	{
		// The word "tester" anywhere among the arguments sets the Tester flag.
		Build(args.Contains("tester"));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Repeated spaces are dropped, and a blank line gives an empty array, so
			// FirstOrDefault is null and the default case prints the usage.
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				switch (w.FirstOrDefault())
				{
					case "price":
						// For example, "price 1 $0.99" sets the catalog price of allSkus[1], and a
						// bad index or a missing price ends in the usage line.
						GoogleIAB.catalog[InAppPurchaseManager.allSkus[int.Parse(w[1])]] = w[2];
						break;
					case "wait":
						MonoBehaviour.Pass(float.Parse(w[1]));
						break;
					case "buy":
						store.Buy(int.Parse(w[1]));
						break;
					case "tween":
						store.TweenStore();
						break;
					case "close":
						store.Close();
						break;
					case "push":
						// Each KEY=VALUE becomes an entry whose value stays a string, and a word
						// without '=' has no p[1], so it prints the usage.
						OneSignal.received("push", w.Skip(1).Select(p => p.Split('=')).ToDictionary(p => p[0], p => (object)p[1]), false);
						break;
					case "remind":
						PushNotificator.ShowLocalNotification(0);
						// Everything still scheduled is printed, including what earlier calls
						// left.
						foreach (var n in LocalNotification.scheduled)
							Console.WriteLine("reminder " + n.id + " in " + n.delay + " s: " + n.message);
						break;
					case "prefs":
						foreach (string key in w.Skip(1))
							Console.WriteLine(key + " = " + PlayerPrefs.GetString(key));
						break;
					default:
						throw new FormatException();
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				// Only format and index errors land here, and any other exception leaves the loop.
				Console.WriteLine("commands: price N PRICE, wait S, buy N, tween, close, push KEY=VALUE..., remind, prefs KEY...");
			}
		}
	}
}
