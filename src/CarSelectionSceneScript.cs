/*
 * Runs the car selection screen, where cars and specs are parallel arrays and the pair at
 * currentindex is the one shown. The left and right clicks hide the current pair, step the index,
 * show the new pair and toggle the arrow buttons. Select saves the shown car's name under
 * selected_car and loads the level stored under level.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarSelectionSceneScript : MonoBehaviour {

    public Transform[] cars;

    public Transform[] specs;

    public AudioClip click_sound;

    private int currentindex;

    public Transform button_left;

    public Transform button_right;

	// Use this for initialization
	void Start () {
        currentindex = 0;

        // The interstitial ad is preloaded only on iPhone builds.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AdmobAd.Instance().LoadInterstitialAd(false);
        }
	}
		
    public void Right_click() {
        // disable Right
        button_right.GetComponent<UnityEngine.UI.Button>().interactable = false;
        // enable left
        button_left.GetComponent<UnityEngine.UI.Button>().interactable = true;
        
        // The old pair is hidden before the index moves, so only one car and spec stay active.
        cars[currentindex].gameObject.SetActive(false);
        specs[currentindex].gameObject.SetActive(false);

        currentindex++;
        
        cars[currentindex].gameObject.SetActive(true);
        specs[currentindex].gameObject.SetActive(true);
    }

    public void Left_click() {
        // Enable Right
        button_right.GetComponent<UnityEngine.UI.Button>().interactable = true;
        // Disable left
        button_left.GetComponent<UnityEngine.UI.Button>().interactable = false;

        cars[currentindex].gameObject.SetActive(false);
        specs[currentindex].gameObject.SetActive(false);

        currentindex--;

        cars[currentindex].gameObject.SetActive(true);
        specs[currentindex].gameObject.SetActive(true);
    }

    public void Click_back() {
        Application.LoadLevel(0);
    }

    public void Click_select() {
        PlayerPrefs.SetString("selected_car", cars[currentindex].name);
        
        Application.LoadLevel(PlayerPrefs.GetInt("level"));
    }
}
