/*
 * Starts the Vungle SDK, survives scene loads, and listens to ad events while enabled. Callers set
 * simpleAd or rewardedAd before an ad; a completed rewarded view either skips a failed level or
 * adds 50 coins, and each finished ad clears both flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class InitializeVungle : MonoBehaviour
{

    public static bool simpleAd;
    public static bool rewardedAd;


    // Use this for initialization
    void Start()
    {

        // Keeps this object and its event handlers alive when scenes change.
        DontDestroyOnLoad(gameObject);

		Vungle.init ("YOUR_VUNGLE_APP_ID", "iosKey", "vungleTest");

        
    }
    //Mark: Add/remove callbacks
    private void OnEnable()
	{
	Vungle.onAdStartedEvent += onAdStartedEvent;
	Vungle.onAdFinishedEvent += onAdFinishedEvent;
	Vungle.adPlayableEvent += adPlayableEvent;
	}

	/// <summary>
	/// Unsubscribes so the static events stop calling a disabled object.
	/// </summary>
	private void OnDisable()
	{
	Vungle.onAdStartedEvent -= onAdStartedEvent;
	Vungle.onAdFinishedEvent -= onAdFinishedEvent;
	Vungle.adPlayableEvent -= adPlayableEvent;
	}
    
    private void onAdStartedEvent()
	{
		Debug.Log("onAdStartedEvent");
	}

    
    private void onAdFinishedEvent(AdFinishedEventArgs arg)
    {

        if (arg.IsCompletedView)
        {

            if (rewardedAd)
            {
                // A failed level is skipped instead of paying coins, and fail is then reset so the
                // next reward pays coins.
                if (GamePlay.fail)
                {
                    GameObject.Find("GamePlay").SendMessage("SkipLevel");

                    GamePlay.fail = false;

                }
                else
                {
                    // GetInt returns 0 for a missing key, so the first reward stores 50.
                    PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 50);
                }
            }


            if (simpleAd)
            {
                Debug.Log("It was a simple Ad");
            }

        }
        simpleAd = false;
        rewardedAd = false;
        Debug.Log("onAdFinishedEvent. watched: " + arg.TimeWatched + ", length: " + arg.TotalDuration + ", isCompletedView: " + arg.IsCompletedView);
    }

    private void adPlayableEvent(bool playable)
	{
		Debug.Log("adPlayableEvent: " + playable);
	}

    // Update is called once per frame
    void Update()
    {
       
    }
}
