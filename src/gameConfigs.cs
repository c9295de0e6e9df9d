using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static string NoAdsDone = "NoAdsDone";
	public static gameConfigs mee;

	void Awake()
	{
		mee = this;
	}

	public void jarToast(string message)
	{
		// a toast on the device; there is none here, so it goes to the log
		Debug.Log("Toast: " + message);
	}
}
