/*
 * Shows the result screen after a level. It reads the elapsed time, the level cash and the outcome
 * mode that GamePlayScript stored in PlayerPrefs, activates the matching panel and buttons, and
 * plays a sound. Each frame a ray cast from the mouse position finds which button object was
 * clicked, and the matching scene is loaded.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {
	int LevelcompleteMode;
	
	public GameObject Crashed;
	public GameObject Timeup;
	public GameObject complete;
	public GameObject Restart;
	
	public GameObject Mainmenu;
	public GameObject Next;
 
	public AudioClip Success;
	public AudioClip Failed;
	public AudioClip click;

	public GameObject Earnings;
	public GameObject time;
	
	RaycastHit hit;
	bool LevelCompleted;
	
	void Start(){
		time.GetComponent<TextMesh>().text=PlayerPrefs.GetString("time");
		Earnings.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("cashlevel").ToString();
		// The mode values are 1 for complete, 2 for crashed and 3 for time up. Any other value
		// activates nothing and plays nothing.
		LevelcompleteMode = PlayerPrefs.GetInt("LevelcompleteMode");
		
		LevelCompletionMode(LevelcompleteMode);
	}
	
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		if (Physics.Raycast (ray, out hit)) {
			
			if (Input.GetMouseButtonDown (0) && hit.collider.gameObject == Restart) {
				AdmobAd.Instance().LoadInterstitialAd(false);
				// NextLevel holds the index of the scene just played, so Restart replays it and
				// Next loads the scene after it.
				Application.LoadLevel(PlayerPrefs.GetInt("NextLevel"));
			}
			if (Input.GetMouseButtonDown (0) && hit.collider.gameObject == Mainmenu) {
				audio.PlayOneShot(click);
				Application.LoadLevel(0);
			}
			
			if (Input.GetMouseButtonDown (0) && hit.collider.gameObject == Next) {
				audio.PlayOneShot(click);
				AdmobAd.Instance().LoadInterstitialAd(false);
				Application.LoadLevel(PlayerPrefs.GetInt("NextLevel") + 1);
			}
			
		}
		
	}//Update

	public void LevelCompletionMode(int i){
		switch(i){
		case 1:
			complete.SetActive(true);
			Restart.SetActive(true);
			Mainmenu.SetActive(true);
			// The Next button appears only when the played scene index is below 8.
			if( PlayerPrefs.GetInt("NextLevel") < 8){
			Next.SetActive(true);
			}
			audio.PlayOneShot(Success);
			break;
			
		case 2:
			Crashed.SetActive(true);
			Restart.SetActive(true);
			Mainmenu.SetActive(true);
			audio.PlayOneShot(Failed);
			
			break;
			
		case 3:
			Timeup.SetActive(true);
			Restart.SetActive(true);
			Mainmenu.SetActive(true);
			audio.PlayOneShot(Failed);
			break;
		}

	}
}//Class
