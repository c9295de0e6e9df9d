// Stand-in for the plugin script that shows the native +1 buttons: no buttons are drawn here.
using UnityEngine;

public class PlusButtonsAPIExample : MonoBehaviour
{
	public static PlusButtonsAPIExample mee;

	void Awake()
	{
		mee = this;
	}

	public void ShoweButtons()
	{
		Debug.Log("PlusButtons shown");
	}
}
