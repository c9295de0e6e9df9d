/*
 * Registers the app with OneSignal on start and tags the device as tester or not when
 * GameConfigs2015 raises TesterEventIm. It applies coin and train rewards carried in a
 * notification's additional data. It also schedules local reminder notifications through
 * LocalNotification, picking a random message from localNotifList for each one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PushNotificator : MonoBehaviour {
    
	public  static string  PushTag = string.Empty;
	
	private static int wklyNotificationID;
	
	private static  string localNotifText="Lives full - Come back to Pastry Mania..!";
	private static  string[] localNotifList={
			"Yummy, Tasty, Delicious Pastries awaits you!", 
			"Come back to Pastry Mania and play the next level!",
			"We miss you @ Pastry Mania",
			"Get ready to conquer Pastry World! Play Now!"
			};
	
    private string notificationText = "Pushwoosh is not initialized";
	
    private void Start()
    {
		OneSignal.Init("YOUR_ONESIGNAL_APP_ID","YOUR_GOOGLE_PROJECT_NUMBER",HandleNotification);
        OneSignal.EnableVibrate(false);
		OneSignal.EnableInAppAlertNotification(false);
		// The tester tag is sent only when this event is raised after Start has subscribed here.
		GameConfigs2015.TesterEventIm += HandleTester;
    }
	
	private void HandleTester(bool isTester)
	{
		if(isTester)
		{
			Debug.Log ("I'm tester..");
			setPushTag("testertimuz","1");
		}
		else
		{
			Debug.Log ("I'm Not tester..");
			setPushTag("testertimuz","0");
		}
	}

	
	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        print("GameControllerExample:HandleNotification:message"+message);

        // Rewards are applied only when additionalData exists and isActive is false; otherwise the
        // payload is only logged.
        if (additionalData != null && isActive == false)
        {
			if(additionalData.ContainsKey("coins"))
			{
				// int.Parse throws if the coins value is not an integer string, and the rest of
				// the handler is then skipped.
				int coins=int.Parse (additionalData["coins"].ToString());
				int totalCoins=   PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
				totalCoins=totalCoins+coins;
				PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable,totalCoins);
				gameConfigs.mee.jarToast(additionalData["coins"].ToString()+" Coins added successfully..");
			}	
			
			if(additionalData.ContainsKey("train"))
			{
				int train=int.Parse (additionalData["train"].ToString());
			 	// Treats the unlocked-trains string as one character per train, defaulting to ten
			 	// characters with only index 0 set. Removing and then inserting at index train
			 	// sets that character to 1, so train 3 turns 1000000000 into 1001000000. An index
			 	// past the end of the string throws.
			 	string trains=PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString,"1000000000").Remove(train,1);
				string unlocked= trains.Insert(train,"1");
			
				PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString,unlocked);
				Debug.Log("trains push data "+PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
				
			}
			
        }
		else
		{
		    Debug.Log("Push Opened=additiondataw=" + additionalData + " isActive=" + isActive);
				
		}
		
    }
	
	
	
	public static void setPushTag(string key,string value)
	{

		OneSignal.SendTag(key,value);
	}
	
	
	
	
	/// <summary>
	/// Clears pending notifications, then schedules five of them at 3, 6, 9, 12 and 15 days
	/// (a*259200 seconds for a from 1 to 5).
	/// </summary>
	public static  void ShowLocalNotification(int seconds)
	{
		ClearLocalNotifications();
	
		for(int a=1;a<6;a++)
			{
					ShowWeeklyNotification(a*3*24*60*60);
			}
		
	}
	
	public static  void  ClearLocalNotifications()
	{
		LocalNotification.CancelAllNotifications();
	}
	
	
	public static  void  ShowWeeklyNotification(int seconds)
	{
		int rnd=UnityEngine.Random.Range(0, localNotifList.Length);
		Debug.Log ("----wklyNotification rnd::"+rnd);
		
		if(PlayerPrefs.HasKey("wklyNotificationID"))
		{
			wklyNotificationID=PlayerPrefs.GetInt("wklyNotificationID");
		}
		// After the loop in ShowLocalNotification, only the ID of the last scheduled notification
		// remains in PlayerPrefs.
		wklyNotificationID=LocalNotification.SendNotification(seconds,localNotifList[rnd]);
		PlayerPrefs.SetInt("wklyNotificationID",wklyNotificationID);
		
	}
	
	
	
}
