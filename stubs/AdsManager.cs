// Stand-in for the ad service, which is not rebuilt here: it shows no ad. Each call prints one line
// naming itself and is kept in calls.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager : MonoBehaviour {

	public static AdsManager Instance;
	public readonly List<string> calls = new List<string>();

	void Awake () {
		Instance = this;
	}

	public void Nativealargedestroy () { Ask(); }
	public void NativeaSmalldestroy () { Ask(); }
	public void nativeadddestroy () { Ask(); }
	public void nativeaddLarge () { Ask(); }
	public void nativeaddsmall () { Ask(); }
	public void LevelCompleteee () { Ask(); }
	public void LevelFailleddd () { Ask(); }
	public void LevelPauseddd () { Ask(); }

	void Ask ([CallerMemberName] string call = "") {
		print("ads: " + call + " (no ad shown)");
		calls.Add(call);
	}
}
