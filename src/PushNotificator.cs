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
		OneSignal.Init("YOUR_ONESIGNAL_APP_ID","YOUR_GOOGLE_PROJECT_NUMBER",new OneSignal.NotificationReceived(HandleNotification));
        OneSignal.EnableVibrate(false);
		OneSignal.EnableInAppAlertNotification(false);
		GameConfigs2015.TesterEventIm += new GameConfigs2015.TesterIam(imtester);
    }
	
	private void imtester(bool iam)
	{
		if(iam)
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

        if (additionalData != null && isActive == false)
        {
			if(additionalData.ContainsKey("coins"))
			{
				int coins123=int.Parse (additionalData["coins"].ToString());
				int totalCoinsss=   PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
				totalCoinsss=totalCoinsss+coins123;
				PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable,totalCoinsss);
				gameConfigs.mee.jarToast(additionalData["coins"].ToString()+" Coins added successfully..");
			}	
			
			if(additionalData.ContainsKey("train"))
			{
				int numm=int.Parse (additionalData["train"].ToString());
			 	string replaced=PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString,"1000000000").Remove(numm,1);
				string replacedd= replaced.Insert(numm,"1");
			
				PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString,replacedd);
				string ss=PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString);
				Debug.Log("trains push data "+ss);
				
			}
			
        }
		else
		{
		    Debug.Log("Push Opened=additiondataw=" + additionalData + " isActive=" + isActive);
				
		}
		
    }
	
	
	
	public static void setPushTag(string keyyy,string valuee)
	{

		OneSignal.SendTag(keyyy,valuee);
	}
	
	
	
	
	public static  void ShowLocalNotification(int seconds)
	{
		ClearLocalNotifications();
	
		for(int a=1;a<6;a++)
			{
					ShowwklylNotification(a*3*24*60*60);
			}
		
	}
	
	public static  void  ClearLocalNotifications()
	{
		LocalNotification.CancelAllNotifications();
	}
	
	
	public static  void  ShowwklylNotification(int seconds)
	{
		int rnd=UnityEngine.Random.Range(0, localNotifList.Length);
		Debug.Log ("----wklyNotification rnd::"+rnd);
		
		if(PlayerPrefs.HasKey("wklyNotificationID"))
		{
			wklyNotificationID=PlayerPrefs.GetInt("wklyNotificationID");
		}
		wklyNotificationID=LocalNotification.SendNotification(seconds,localNotifList[rnd]);
		PlayerPrefs.SetInt("wklyNotificationID",wklyNotificationID);
		
	}
	
	
	
}
