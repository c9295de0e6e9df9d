/*
 * When started, raises the static TesterEventIm event with the Tester flag, but only if it has a
 * handler.
 */
using UnityEngine;

public class GameConfigs2015 : MonoBehaviour
{
	public delegate void TesterIam(bool isTester);
	public static event TesterIam TesterEventIm;

	public bool Tester;

	void Start()
	{
		if (TesterEventIm != null)
			TesterEventIm(Tester);
	}
}
