// Stand-in for the iTween animation script: no frames are drawn here, so a tween is logged.
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeOutSine
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Debug.Log("iTween ScaleFrom " + target.name + ": " + string.Join(", ", args.Keys.Cast<object>().OrderBy(k => k.ToString()).Select(k => k + "=" + args[k])));
	}
}
