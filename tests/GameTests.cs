/*
 * Tests the game scripts against the in-memory engine by driving the components that Program.Build
 * wires up. Every Console line, Debug.Log included, is captured in one log that the tests search.
 * Because the scripts keep static state, the build runs once per test class, and before each test
 * the constructor wipes the prefs, the billing catalog, the owned set and the paid flag. Game time
 * is passed in only one test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so they are started once, as the example starts them
public class GameTests
{
	/// <summary>
	/// This collects all console output and is cleared before each test, so a log check sees only
	/// that test's lines.
	/// </summary>
	static StringWriter log = new StringWriter();
	static string[] skus = InAppPurchaseManager.allSkus;
	static Store store;

	static GameTests()
	{
		// Output is redirected before Build, so the messages printed by Start go to the log and
		// not to the console.
		Console.SetOut(log);
		Program.Build(false);
		store = Program.store;
	}

	/// <summary>
	/// xUnit makes a new instance for every test, so this reset runs before each one.
	/// </summary>
	public GameTests()
	{
		log.GetStringBuilder().Clear();
		PlayerPrefs.DeleteAll();
		GoogleIAB.catalog.Clear();
		GoogleIAB.owned.Clear();
		GoogleIAB.paid = false;
	}

	// The only test that lets game time pass, so the query that Start set up is still due
	[Fact]
	public void StartQueriesInventoryFiveSecondsLater()
	{
		GoogleIAB.catalog[skus[1]] = "$0.99";
		GoogleIAB.owned.Add(skus[6]);
		// After four seconds the billing-supported event is logged but no price has been stored
		// yet, and the fifth second runs the inventory query.
		MonoBehaviour.Pass(4f);
		Assert.Contains("billingSupportedEvent", log.ToString());
		Assert.False(PlayerPrefs.HasKey(skus[1]));
		MonoBehaviour.Pass(1f);
		Assert.Equal("$0.99", PlayerPrefs.GetString(skus[1]));
		Assert.Empty(GoogleIAB.owned);
		// This query also consumed the owned skus[6], and the test expects 20 levels from it.
		Assert.Equal(20, PlayerPrefs.GetInt("LevelsUnlocked"));
	}

	[Fact]
	public void UnpaidPurchaseFailsAndQueriesAgain()
	{
		GoogleIAB.catalog[skus[3]] = "$4.99";
		store.Buy(3);
		Assert.Contains("purchaseFailedEvent", log.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal("$4.99", PlayerPrefs.GetString(skus[3]));
	}

	[Fact]
	public void PaidPurchaseGrantsAndOwnedOnesGrantAgainWhenConsumed()
	{
		GoogleIAB.paid = true;
		for (int i = 0; i < skus.Length; i++)
			store.Buy(i);
		// Adding "other" makes index skus.Length valid for Buy, and the list is restored at once,
		// while the owned set must still equal only the listed SKUs.
		InAppPurchaseManager.allSkus = skus.Append("other").ToArray();
		store.Buy(skus.Length);
		InAppPurchaseManager.allSkus = skus;
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		Assert.Equal(625000, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(20, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.All(Enumerable.Range(2, 5), a => Assert.Equal(1, PlayerPrefs.GetInt("TrainStatus" + a)));
		Assert.True(GoogleIAB.owned.SetEquals(skus));

		GoogleIAB.paid = false;
		store.Buy(0);
		// Buying again while unpaid consumes everything owned and grants it a second time, so
		// 625000 becomes 1250000 and 50 coins become 100.
		Assert.Equal(1250000, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		Assert.Empty(GoogleIAB.owned);
	}

	[Fact]
	public void NotificationWhileInactiveAddsCoinsAndUnlocksTrain()
	{
		PlayerPrefs.SetInt("Coins", 10);
		// The coins arrive as an int, so 10 plus 5 gives 15, and train "3" sets index 3 of the
		// unlocked string.
		OneSignal.received("m", new Dictionary<string, object> { { "coins", 5 }, { "train", "3" } }, false);
		Assert.Equal(15, PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable));
		Assert.Contains("Toast: 5 Coins added", log.ToString());
		Assert.Equal("1001000000", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));

		// An active notification or one with null data adds no coins, so the total stays at 15.
		OneSignal.received("m", new Dictionary<string, object> { { "coins", 5 } }, true);
		OneSignal.received("m", null, false);
		Assert.Equal(15, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void GameConfigsStartSendsTesterTag()
	{
		foreach (bool tester in new[] { true, false })
		{
			Program.configs.Tester = tester;
			Program.configs.gameObject.SendMessage("Start");
			Assert.Equal(tester ? "1" : "0", OneSignal.tags["testertimuz"]);
		}
	}

	[Fact]
	public void RemindersAreFiveEveryThreeDaysAndReplaceTheLast()
	{
		// The private message list is read by reflection to check where each reminder's text comes
		// from.
		string[] messages = (string[])typeof(PushNotificator).GetField("localNotifList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		PushNotificator.ShowLocalNotification(0);
		PushNotificator.ShowLocalNotification(0);
		// Two calls still leave five reminders, so the second call replaced the first set, for
		// example 3 days is 259200 seconds.
		Assert.Equal(new[] { 3, 6, 9, 12, 15 }.Select(days => days * 24 * 60 * 60), LocalNotification.scheduled.Select(n => n.delay));
		Assert.All(LocalNotification.scheduled, n => Assert.Contains(n.message, messages));
		// The stored ID is the one given to the fifth reminder.
		Assert.Equal(LocalNotification.scheduled[4].id, PlayerPrefs.GetInt("wklyNotificationID"));
	}

	[Fact]
	public void StoreStartLabelsEveryPriceBuy()
	{
		// One label is blanked first, so "BUY" there shows that Start rewrote it.
		store.BuyPrices[0].text = "";
		store.gameObject.SendMessage("Start");
		Assert.All(store.BuyPrices, price => Assert.Equal("BUY", price.text));
	}

	[Fact]
	public void ClosingTheStoreShowsTheMenuOnlyWhereTitleCamIsSet()
	{
		GameObject titleCam = store.TitleCam;
		Program.menu.SetActive(false);
		titleCam.SetActive(false);
		store.Particle = new GameObject("Particle");
		store.Particle.SetActive(false);
		// With TitleCam null, Close hides the store and shows Particle but neither the camera nor
		// the menu.
		store.TitleCam = null;
		store.Close();
		Assert.False(store.gameObject.activeSelf);
		Assert.True(store.Particle.activeSelf);
		Assert.False(titleCam.activeSelf || Program.menu.activeSelf);
		Assert.DoesNotContain("PlusButtons shown", log.ToString());

		store.TitleCam = titleCam;
		store.Close();
		Assert.True(titleCam.activeSelf && Program.menu.activeSelf);
		Assert.Contains("PlusButtons shown", log.ToString());
	}

	[Fact]
	public void TweenStoreScalesEveryButtonFrom()
	{
		store.TweenStore();
		// The stub logs the hash keys sorted by name, so the expected line lists easetype, time
		// and x in that order.
		Assert.All(store.AllButtons, button => Assert.Contains("iTween ScaleFrom " + button.name + ": easetype=easeOutSine, time=0.3, x=0.4", log.ToString()));
	}
}
