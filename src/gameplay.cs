/*
 * Runs one level of play. Start picks a countdown and checkpoint count from mainmenu.currentlevel,
 * places the player at that level's start and shows that level's checkpoint group. Update counts
 * down while the gameplay panel is shown and fails the level at zero. OnTriggerEnter collects
 * checkpoints in child order, and the last one opens the win panel and records the level as
 * reached. Pause and fail set Time.timeScale to 0; Start and resumeButton set it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameplay : MonoBehaviour
{
	
	public GameObject completePannel;
    [SerializeField]
    private GameObject checkPointParent;
    public GameObject checkPointLevel;
	public GameObject GamePlayPannel;
	public GameObject FailPannel;
	public GameObject PausePannel;
    /// <summary>
    /// Checkpoints collected so far, which is also the index of the child shown next.
    /// </summary>
    private int index;
    public GameObject players;
    public GameObject[] positions;
    public bool cambool;
    /// <summary>
    /// Start resets it to 0 each level; the PlayerPrefs key "coins" keeps the running total.
    /// </summary>
    public static int coins;
    public Text ScoreText;
    public Text timeText;
    public float timer;
    private float offset;
    public AudioSource audio;
    public AudioClip Buttonaudiclip;
    public AudioClip completeaudiclip;
    public AudioClip failaudiclip;
    public AudioClip CheckPointaudiclip;
    public bool fuelloow;
    /// <summary>
    /// The shown number, lowered on every pickup but the last, so it does not follow the group's
    /// real child count.
    /// </summary>
    public int checkpointcount;
    public Text CheckPointText;
    /// <summary>
    /// Makes the timeout call GameFailPanel once, although the zero-timer branch keeps running
    /// every frame.
    /// </summary>
    public bool timebool = true;
	void Start()
	{
        Time.timeScale = 1;

        BikeCamera.instance.RestBike();
        BikeCamera.instance.BikeAccelForward(0.0f);
      

        fuelloow = false;

        // currentlevel is 1-based: level 1 reads row 0 here, child 0 of checkPointLevel and
        // positions[0]. A level outside 1 to 15 keeps the inspector values of timer and
        // checkpointcount.
        if (mainmenu.currentlevel -1== 0)
			{
            timer = 120.0f;
            checkpointcount = 4;
        }
         else if (mainmenu.currentlevel - 1 == 1)
        {
            timer = 110.0f;
            checkpointcount = 5;
        }
        else if (mainmenu.currentlevel - 1 == 2)
			{
            timer = 80.0f;
            checkpointcount = 5;
        }
       else if (mainmenu.currentlevel - 1 == 3)
        {
            timer = 60.0f;
            checkpointcount =4;
        }
        else if (mainmenu.currentlevel - 1 == 4)
        {
            timer = 60.0f;
            checkpointcount = 6;
        }
        else if (mainmenu.currentlevel - 1 == 5)
        {
            timer = 50.0f;
            checkpointcount = 7;
        }
        else if (mainmenu.currentlevel - 1 == 6)
        {
            timer = 90.0f;
            checkpointcount = 8;
        }

        else if (mainmenu.currentlevel - 1 == 7)
        {
            timer = 100.0f;
            checkpointcount =9;
        }
        else if (mainmenu.currentlevel - 1 == 8)
        {
            timer = 100.0f;
            checkpointcount =11;
        }
        else if (mainmenu.currentlevel - 1 == 9)
        {
            timer = 120.0f;
            checkpointcount = 12;
        }
        else if (mainmenu.currentlevel - 1 == 10)
        {
            timer = 130.0f;
            checkpointcount = 8;
        }
        else if (mainmenu.currentlevel - 1 == 11)
        {
            timer = 90.0f;
            checkpointcount = 8;
        }
        else if (mainmenu.currentlevel - 1 == 12)
        {
            timer = 70.0f;
            checkpointcount = 7;
        }
        else if (mainmenu.currentlevel - 1 == 13)
        {
            timer = 90.0f;
            checkpointcount = 9;
        }
        else if (mainmenu.currentlevel - 1 == 14)
        {
            timer = 80.0f;
            checkpointcount = 7;
        }

        // Keeps the screen awake during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        coins = 0;
		cambool = false;
        index = 0;
		ScoreText.text = (coins).ToString();
        CheckPointText.text = (checkpointcount).ToString();
		checkPointParent=checkPointLevel.transform.GetChild(mainmenu.currentlevel-1).gameObject;
		      
		checkPointParent.SetActive(true);
        players.transform.position = positions[mainmenu.currentlevel-1].transform.position;
        players.transform.rotation = positions[mainmenu.currentlevel-1].transform.rotation;
		
		print (checkPointParent.transform.childCount);
		AdsManager.Instance.Nativealargedestroy();
		AdsManager.Instance.NativeaSmalldestroy();
	}
	
	// Update is called once per frame
	void Update()
	{
        // With 75.4 s left, minutes is 1 and seconds is FloorToInt(75.4 − 60) = 15, shown as
        // 01:15.
        int minutes = Mathf.FloorToInt(timer / 60);
        int seconds = Mathf.FloorToInt(timer - minutes * 60);
        timeText.text = "" + string.Format("{00:00}:{01:00}", minutes, seconds);

		// Pause, fail and win all hide this panel, which stops the countdown.
		if(GamePlayPannel.active) {
			timer -= Time.deltaTime;
			print("not working");
		}
		
		else {
			print ("game play is not active");
		}
		
        // While the timer is at or below zero, timeScale is forced to 0 every frame, so
        // resumeButton cannot restart play.
        if (timer <= 0)
        {
            if (timebool)
            {
                GameFailPanel();
                print("time over");
                timebool = false;
            }
            print("Game over ");
            Time.timeScale = 0;
      
        }

	}

  
    /// <summary>
    /// //########################################## BUTTONS FUNTIONS
    /// </summary>
    public void Restart() {
		AdsManager.Instance.Nativealargedestroy();
		AdsManager.Instance.NativeaSmalldestroy();
		// Reloading the scene runs Start again, which resets timeScale, coins and the timer.
		Application.LoadLevel(Application.loadedLevel);
	}
	public void MainMenu() {
		AdsManager.Instance.nativeadddestroy();
		Application.LoadLevel(0);
	}
   public  void NextButton()
    {
	   AdsManager.Instance.nativeadddestroy();
	  AdsManager.Instance.NativeaSmalldestroy();
	   mainmenu.levleselect = true;
        Application.LoadLevel(1);
    }
   public void GameWinPanel()
   {
		// Keeps the highest level finished. With "level" at 3, finishing level 2 leaves 3 and
		// finishing level 4 stores 4; a missing key reads as 0.
		if(mainmenu.currentlevel>=PlayerPrefs.GetInt("level"))
		{
          PlayerPrefs.SetInt("level",mainmenu.currentlevel);
		}
       completePannel.SetActive(true);
		GamePlayPannel.SetActive(false);	
	   // Ads run only while "removeads" is 0, which is also what an unset key returns.
	   if (PlayerPrefs.GetInt("removeads") == 0) {
		                   AdsManager.Instance.nativeaddLarge();
		                   AdsManager.Instance.nativeaddsmall();
		                   AdsManager.Instance.LevelCompleteee();
	   }
       print("Level Complete");
       GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCarCamera>().enabled = false;
       GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCamManager>().enabled = false;
       GameObject.FindGameObjectWithTag("cars").transform.GetChild(0).gameObject.SetActive(false);
    }
    public void GameFailPanel()
    {
       print("levle fail");
	    FailPannel.SetActive (true);
	   GamePlayPannel.SetActive (false);
		if (PlayerPrefs.GetInt("removeads") == 0) {
		AdsManager.Instance.nativeaddLarge();
		AdsManager.Instance.nativeaddsmall();
		AdsManager.Instance.LevelFailleddd();
		}


		Time.timeScale = 0;
  }
    public void GamePauseButton()
    {
        print("pause button");
	    PausePannel.SetActive (true);
	    GamePlayPannel.SetActive(false);
		if (PlayerPrefs.GetInt("removeads") == 0) {
			AdsManager.Instance.nativeaddLarge();
			          AdsManager.Instance.nativeaddsmall();
			          AdsManager.Instance.LevelPauseddd();
		}
		Time.timeScale = 0;
    }
    public void resumeButton()
    {
		AdsManager.Instance.Nativealargedestroy();
		AdsManager.Instance.NativeaSmalldestroy();
        print("resumme button");
	    GamePlayPannel.SetActive(true);
        PausePannel.SetActive(false);
		Time.timeScale = 1;
    }
  
    /// <summary>
    /// Only colliders tagged "CheckPoint" count as a pickup.
    /// </summary>
    void OnTriggerEnter( Collider col)
        {
        if (col.gameObject.tag == "CheckPoint")
        {
            
            index++;
            print(col.name);
            print("checkPoint collected");
            // With three children, the first pickup sets index 1, shows child 1 and hides child 0.
            // The second shows child 2 and hides child 1. The third makes index 3, equal to
            // childCount, and skips this block.
            if (index < checkPointParent.transform.childCount )
            {
                checkpointcount--;
                 CheckPointText.text= (checkpointcount).ToString();
                checkPointParent.transform.GetChild(index).gameObject.SetActive(true);
                checkPointParent.transform.GetChild(index - 1).gameObject.SetActive(false);
            }
			
			// Every pickup, the last included, adds 50 to both the saved total and this level's
			// coins.
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins")+50);
			 coins = coins + 50;
			ScoreText.text=(coins).ToString();
			print(PlayerPrefs.GetInt("coins"));
			
            GetComponent<AudioSource>().PlayOneShot(CheckPointaudiclip, 1);
            // The last checkpoint stays shown, but its BoxCollider is turned off so it cannot
            // trigger again before the win panel opens.
            if (index == checkPointParent.transform.childCount)
 
            {
                print("Last check point collected");
                 checkPointParent.transform.GetChild(index - 1).gameObject.GetComponent<BoxCollider>().enabled = false;
                GameWinPanel();
            }

            
        }
      
    }
}
