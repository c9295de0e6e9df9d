/*
 * Shows the assigned Menu object when its private ShowMenu is invoked by name.
 */
using UnityEngine;

public class TitleMenu : MonoBehaviour
{
	public GameObject Menu;

	void ShowMenu()
	{
		Menu.SetActive(true);
	}
}
