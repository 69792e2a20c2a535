using UnityEngine;

/// <summary>
/// The level's dialogs, on the plane: success, game over and time's up end the game with the
/// gameplay-end interstitial; pause shows or hides its dialog.
/// </summary>
public class GameDialogs : MonoBehaviour {
	public GameObject success;
	public GameObject gameOver;
	public GameObject pause;
	public GameObject timesUp;

	void Update () {
		if (GlobalScripts.Levelsuccesflag) {
			GlobalScripts.Levelsuccesflag = false;
			Dia_Success ();
		}
	}

	public void Dia_Success(){
		Show (success);
	}

	public void Dia_GameOver(){
		Show (gameOver);
	}

	public void Dia_TimesUp(){
		Show (timesUp);
	}

	public void Dia_Paused(bool show){
		pause.SetActive (show);
	}

	void Show(GameObject dialog){
		dialog.SetActive (true);
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
	}
}
