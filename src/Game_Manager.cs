/*
 * Runs one level scene. On load it picks the aircraft chosen in the store, resets the static match
 * flags that other scripts read, and takes a one-time cash entry fee for levels 2 to 7 from the
 * saved health_Index balance; it then starts play or shows an out-of-cash alert. Update watches
 * the static isComplete and isFailed flags, which are set outside this class, and handles each
 * outcome at most once per load. A repeating timer burns fuel, raises one low-fuel warning, and
 * forces the aircraft down when the tank is empty. Buttons and ad reward callbacks change balances
 * in PlayerPrefs and reload a scene through sliderMgr, so the next Start reads the new values.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;//added for UI elements

public class Game_Manager : MonoBehaviour {

	public bool isDemo_level;
	public bool isSegull_level;

	public GameObject segull;
	
	/// <summary>
	/// Static flags outlive scene loads, so Start sets each one back to its starting value before
	/// play.
	/// </summary>
	public static bool isPause;
	public static bool isComplete;
	/// <summary>
	/// Gates the completion block in Update so rewards are paid only once per load.
	/// </summary>
	private bool isCompleteOnce=true;
	
	public static bool isLevelShow;

	public static bool isFailed;
	/// <summary>
	/// Gates the failure block in Update; onFailedCallOnce separately guards the ad calls inside
	/// it.
	/// </summary>
	private bool isFailedOnce=true;
	private bool onFailedCallOnce=true;

	public Text current_level_text;
	/// <summary>
	/// Scene index passed to sliderMgr.enableSlider by the continue, menu and next buttons.
	/// </summary>
	public int menuLevelNumber=1;
	/// <summary>
	/// Reset to 1 in Start and set to current_Level when the level is completed.
	/// </summary>
	public static int current_Level_unlocked=1;

	private int currentLevelNumber;

	public GameObject[] Player_Collection;

	public GameObject player;
	public GameObject gamePlay;
	private Animation play_anim;

	public GameObject pauseDialogue;
	public GameObject completeDialogue;
	public GameObject failedDialogue;
	public GameObject scoreObj;
	public GameObject joyStick;
	public GameObject Camera_Start_anim;
   public  Camera main_Camera;
	private Text scoreText;
	/// <summary>
	/// Cash total mirrored in the p_Cash key; completion adds current_score to it and saves it.
	/// </summary>
	public static int score;
	/// <summary>
	/// Cash earned in this run, set by the completion block from sprite_obj_count.
	/// </summary>
	private int current_score;
	
	public GameObject loading;
	public Text life_Health;
	/// <summary>
	/// Cash balance shown as "CASH:" and saved as health_Index; 100000 is written only when that
	/// key does not exist yet.
	/// </summary>
	public static int index=100000;
	/// <summary>
	/// Bonus_health sets it true and Bonus_fuel sets it false before the same rewarded ad call, so
	/// it records which reward was asked for.
	/// </summary>
	public static bool ad_bonus_health=true;
	public GameObject Alert;
	/// <summary>
	/// Cleared after the checkpoint sound plays, so that sound plays once per load.
	/// </summary>
	private bool isSquare_Sound = true;
	/// <summary>
	/// Reset to 0 in Start and read on completion to choose the cash, stars and health reward.
	/// </summary>
	public static int sprite_obj_count;
	public int current_Level=1;
	public GameObject[] stars_on_Complete;

	//load level
	public static bool isLevel_Continue;

	//Cash Earned on Level complete
	public Text cashEarned;
	public Text lifeCash;

	//Airforce1 Demo
	public GameObject throtle_Slider;
	private Slider th_Slider;
	public GameObject handle_anim;
	public GameObject hand;
	/// <summary>
	/// Set by the 3-second timer; Update sees it, swaps the start camera scripts, and clears it
	/// again.
	/// </summary>
	private bool isCamera;
	public GameObject squareCheckPoint;
	/// <summary>
	/// Copied from Store_Manager.plane_number in Awake and used by Start to choose from
	/// Player_Collection.
	/// </summary>
	private int player_number;

	public HeliController hel;
	public static Game_Manager instance;

	//Fuel Logics
	public GameObject[] fuel;
	public GameObject alert_fuel;
	public GameObject fuel_Counter_bg;
	public GameObject fuel_end_text;
	/// <summary>
	/// Becomes true on the first fuel tick that finds the throttle slider above 0; fuel burns only
	/// after that.
	/// </summary>
	private bool isConsumeFuel;
	/// <summary>
	/// Turns false the first time the low-fuel alert shows, so that alert appears once per load.
	/// </summary>
	private bool alert_fuel_once = true;
	/// <summary>
	/// Set when the low-fuel alert shows and cleared by active_gameplay or bonus_fuel_granted.
	/// </summary>
	public static bool end_fuel_once;
	/// <summary>
	/// Index into fuel of the gauge image to show; each burn tick lowers it by one, and a value
	/// below 0 means the tank is empty.
	/// </summary>
	private int fuel_index=11;
	/// <summary>
	/// Seconds between fuel ticks. InvokeRepeating reads it once in Start, so later changes do not
	/// affect the running timer.
	/// </summary>
	public float fuel_decrease_rate=5.0f;

	//Demonstration player all time play
	public bool isPlaying;

	//level play  count
	private int level_played;

	//health add variable
	private int add_health_val;
       
	//fuel label audio
	public AudioSource fuel_audio;
	public GameObject Wrong_Landing;//wrong landing Label

	/// <summary>
	/// Runs before Start, so instance and player_number are ready when Start reads them; on first
	/// run the level_played key is seeded with 0.
	/// </summary>
	private void Awake()
	{
		instance = this;
		player_number = Store_Manager.plane_number;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		if (!PlayerPrefs.HasKey("level_played")) 
		{
			PlayerPrefs.SetInt ("level_played",level_played);
		}
		level_played = PlayerPrefs.GetInt ("level_played");
	}
	
	private void Start () 
	{
	

		// Slots 0 to 4 also get their HeliController enabled. Slots 5 and 6 only become player,
		// and any other number leaves player as set in the Inspector.
		switch (player_number) 
		{
		
		case 0: player = Player_Collection[0]; 
			hel = player.GetComponent<HeliController> ();
			hel.enabled = true;
			break;
		case 1: player = Player_Collection[1]; 
			hel = player.GetComponent<HeliController> ();
			hel.enabled = true;
			break;
		case 2: player = Player_Collection [2]; 
			hel = player.GetComponent<HeliController> ();
			hel.enabled = true;
			break;
		case 3: player = Player_Collection[3];
			hel=player.GetComponent<HeliController>();
			hel.enabled = true;
			break;
		case 4: player = Player_Collection[4];
			hel=player.GetComponent<HeliController>();
			hel.enabled = true;
		
			break;
		case 5: player = Player_Collection[5];
			break;
		case 6: player = Player_Collection[6];
			break;
		default: break;
		}

		// Time.timeScale is global and may still be 0 from pause or 0.5 from the seagull camera in
		// an earlier scene.
		Time.timeScale = 1;
		//Airforce once	
		isPause=false;
		
		isLevelShow=false;
		
		isFailed=false;
		isFailedOnce=true;
		
		isComplete=false;
		isCompleteOnce=true;
		
		onFailedCallOnce=true;
		
		isLevel_Continue=false;

		isConsumeFuel = false;
		end_fuel_once = false;
		alert_fuel_once = true;
		ad_bonus_health = true;
		fuel_audio.mute = true;
		
		
		pauseDialogue.SetActive(false);
		completeDialogue.SetActive(false);
		failedDialogue.SetActive(false);
		
		scoreText=scoreObj.GetComponent<Text>();
		loading.SetActive (false);
		
		sprite_obj_count = 0;
		current_Level_unlocked = 1;
		
		
		// With no saved p_Cash key, score keeps its current static value.
		if(PlayerPrefs.HasKey ("p_Cash")){
			score=PlayerPrefs.GetInt ("p_Cash");
		}

		//for the life cash earned
		if (!PlayerPrefs.HasKey ("health_Index")) {
			PlayerPrefs.SetInt("health_Index",index);
		}
		
		if (PlayerPrefs.HasKey ("health_Index")) {
			index=PlayerPrefs.GetInt("health_Index");
		}

		//health thingy
		show_health ();
		
		// The start camera flag is set 3 seconds in, and Update then hands the start camera over.
		Invoke ("disable_start_camera", 3.0f);

		//Airforce only
		th_Slider = throtle_Slider.GetComponent<Slider>();
		
		// Invoke timers run in scaled time, so this one and the fuel timer stop while
		// Time.timeScale is 0 during pause.
		InvokeRepeating("checkPoint_Sound",.2f,.2f);
		
		// The first fuel tick comes after fuel_decrease_rate seconds and repeats at the same
		// interval.
		InvokeRepeating ("changeFuelImage",fuel_decrease_rate,fuel_decrease_rate);

		current_level_text.text=""+current_Level;
		play_anim=gamePlay.GetComponent<Animation>();
		if (isDemo_level) {
			// Replays the throttle hint every 0.2 s starting at 1.5 s. The timer is never
			// cancelled, but once Demo is 1 each call only reads the slider.
			InvokeRepeating("play_throtle_animation",1.5f,0.2f);
		}
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	/// <summary>
	/// Turns off the main camera and its follow script, shows the segull object, and sets the game
	/// to half speed 2.5 s later.
	/// </summary>
	void segull_camera(){
		
		main_Camera.enabled=false;
		main_Camera.GetComponent<SmoothFollow> ().enabled = false;
		segull.SetActive (true);
		Invoke ("time_scale_down",2.5f);
	}

	void time_scale_down(){
		Time.timeScale = 0.5f;
	}

	void play_throtle_animation()
	{
		// A missing Demo key reads as 0, so the hint keeps showing until the player first drags
		// the throttle past half.
		if (PlayerPrefs.GetInt ("Demo") == 0) {
			if(!play_anim.IsPlaying("game_play"))
			{
				play_anim["throttle_slide"].speed=1.0f;
				play_anim.Play ("throttle_slide");
			}
		}

		// Crossing half throttle once saves Demo as 1 and hides the hand and handle hints, so
		// later loads skip the hint.
		if (th_Slider.value > 0.5f) {
			if(PlayerPrefs.GetInt("Demo") == 0)
			{
				PlayerPrefs.SetInt ("Demo",1);
				handle_anim.GetComponent<Image>().enabled=false;
				handle_anim.SetActive (false);
				hand.SetActive(false);
			}

		}
	}

	void game_Play_Sound(){
		PlaySound.instance.PlayFollowRouteSound ();
	}

	

	/// <summary>
	/// Shows the gameplay UI, restarts its game_play animation from the beginning, starts the speed
	/// sound, and enables the joystick.
	/// </summary>
	void game_Play_active(){
		
		
		gamePlay.SetActive (true);
		play_anim.Play("game_play",PlayMode.StopAll);
		
		PlaySound.instance.PlayIncreaseSpeedSound ();
		
		joyStick.SetActive (true);

	}

	/// <summary>
	/// Only levels 2 to 7 have a fee: 10000, 10000, 20000, 30000, 40000 and 50000. The fee is taken
	/// when level_played equals current_Level minus 2; any other count skips the fee and starts the
	/// level. Example: level 4 with level_played 2 and index 25000 gives index 5000 and
	/// level_played 3. With index 15000 the Alert shows instead. Other levels show nothing and
	/// start nothing here.
	/// </summary>
	void show_health(){
		
		switch (current_Level) {
		case 2: if(level_played==0){
				if (index >= 10000) {
					index-=10000;
					level_played++;
					PlayerPrefs.SetInt("level_played",level_played);
					life_Health.text= "CASH: "+index;
					level_type();
					isPlaying=true;
				}
				else{
					alert_dialogue();
				}
			}else{
				life_Health.text= "CASH: "+index;
				level_type();
				isPlaying=true;
			}
			break;
		case 3: if(level_played==1){
				if (index >= 10000) {
					index-=10000;
					level_played++;
					PlayerPrefs.SetInt("level_played",level_played);
					life_Health.text= "CASH: "+index;
					level_type();
					isPlaying=true;
				}
				else{
					alert_dialogue();
				}
			}else{
				life_Health.text= "CASH: "+index;
				level_type();
				isPlaying=true;
			}
			break;
		case 4: if(level_played==2){
				if (index >= 20000) {
					index-=20000;
					level_played++;
					PlayerPrefs.SetInt("level_played",level_played);
					life_Health.text= "CASH: "+index;
					level_type();
					isPlaying=true;
				}
				else{
					alert_dialogue();
				}
			}else{
				life_Health.text= "CASH: "+index;
				level_type();
				isPlaying=true;
			}
			break;
		case 5: if(level_played==3){
				if (index >= 30000) {
					index-=30000;
					level_played++;
					PlayerPrefs.SetInt("level_played",level_played);
					life_Health.text= "CASH: "+index;
					level_type();
					isPlaying=true;
				}
				else{
					alert_dialogue();
				}
			}else{
				life_Health.text= "CASH: "+index;
				level_type();
				isPlaying=true;
			}
			break;
		case 6: if(level_played==4){
				if (index >= 40000) {
					index-=40000;
					level_played++;
					PlayerPrefs.SetInt("level_played",level_played);
					life_Health.text= "CASH: "+index;
					level_type();
					isPlaying=true;
				}
				else{
					alert_dialogue();
				}
			}else{
				life_Health.text= "CASH: "+index;
				level_type();
				isPlaying=true;
			}
			break;
		case 7: if(level_played==5){
				if (index >= 50000) {
					index-=50000;
					level_played++;
					PlayerPrefs.SetInt("level_played",level_played);
					life_Health.text= "CASH: "+index;
					level_type();
					isPlaying=true;
				}
				else{
					alert_dialogue();
				}
			}else{
				life_Health.text= "CASH: "+index;
				level_type();
				isPlaying=true;
			}
			break;
			
		default:
			break;
		}

		
		//Preserve Health Index
		PlayerPrefs.SetInt ("health_Index",index);
	}

	/// <summary>
	/// Stops the flying sound and replaces gameplay and joystick with the out-of-cash Alert and a
	/// banner.
	/// </summary>
	void alert_dialogue(){
		PlaySound.instance.flySound_Pause ();
	
		isPlaying = false;
		gamePlay.SetActive(false);
		Alert.SetActive(true);
		joyStick.SetActive (false);
		showAdmob_Banner ();

	}
	
	//Level Types
	void level_type(){

		if (isSegull_level) {
			Invoke ("segull_camera", 2.0f);
		} else {
			Invoke ("game_Play_active",.5f);
			Invoke ("game_Play_Sound",1.0f);
		}
		
	}

	// bonus Health
	public void Bonus_health(){

		ad_bonus_health = true;//for admob tracking

		button_click_sound ();
		AdsManager.Instance.showRewardedUnity ();

	}


	/// <summary>
	/// Adds back the fee for the current level and reloads the scene, so Start takes the fee again.
	/// Example: level 4 with index 5000 becomes 25000. level_played is still 2, so on reload
	/// show_health takes 20000, leaves 5000 and starts the level.
	/// </summary>
	public void bonus_health_granted(){
		 
		
		switch (current_Level) {
		case 2: 
			index+=10000;
			break;
		case 3: index+=10000;
			break;
		case 4: index+=20000;
			break;
		case 5: index+=30000;
			break;
		case 6: index+=40000;
			break;
		case 7: index+=50000;
			break;
			
		default:
			break;
		}

		//Preserve Health Index
		PlayerPrefs.SetInt ("health_Index",index);
		// Application.loadedLevel is the build index of the running scene, so this reloads the
		// same level.
		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive (false);
		loading.SetActive (true);
		PlaySound.instance.PlaneSoundCheck ();
		PlaySound.instance.flySoundCheck ();
		GameObject.Find ("SliderMgr").GetComponent<sliderMgr> ().enableSlider (currentLevelNumber);
		HideAdmobBanner ();

	}

	void disable_start_camera(){
		isCamera = true;
	}

	/// <summary>
	/// Switches the start camera from look-at to follow; clearing isCamera makes Update do this
	/// only once.
	/// </summary>
	void came_on()
	{
		Camera_Start_anim.GetComponent<SmoothLookAt>().enabled=false;
		Camera_Start_anim.GetComponent<SmoothFollow>().enabled=true;
		isCamera = false;
	}

	void popUpAd () 
	{
		// Ads are shown only while the AdStatus key holds the string "true".
		if(PlayerPrefs.GetString("AdStatus")=="true")
		{
			callUnityad.instance.callMediation(1);
		}
	}
	
	void popUpAd_Hide () 
	{
	}

	//UnityAds
	void unity_ad()
	{
		// Called on pause and on completion; it reports completed, failed and paused to AdsManager
		// in a single call.
		if (PlayerPrefs.GetString ("AdStatus") == "true") {
			callUnityad.instance.callUnity (1);
			AdsManager.Instance.Levelcomplete();
			AdsManager.Instance.levelfailed ();
			AdsManager.Instance.Levelpaused();
		}
	}

	//Admob Banner
	void showAdmob_Banner(){
		if (PlayerPrefs.GetString ("AdStatus") == "true") {
			AdsManager.Instance.showBanner();
			
		}
		
			
	}

	void HideAdmobBanner(){
		if (PlayerPrefs.GetString ("AdStatus") == "true") {
			}
	}


	/// <summary>
	/// Waits through 20 zero-second yields, each lasting at least one frame, before checking
	/// AdStatus.
	/// </summary>
	IEnumerator showAdmob_int(){
		int i = 0;
		while (i<20) {
			yield return new WaitForSeconds (0);
			i++;
		}
		if (PlayerPrefs.GetString ("AdStatus") == "true") {
		}
	
	}

	void hide_admob_int(){
	}



	// Update is called once per frame
	void Update () {

		if (isCamera) came_on ();
		//In Game Features goes here..	
		//On Escape button, it will go to Pause screen.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape is ignored once the level has ended, while the out-of-cash Alert is up, or
			// while the fuel counter shows.
			if (!isComplete && !isFailed && !Alert.activeInHierarchy && !fuel_Counter_bg.activeInHierarchy) {
			
				isPause = !isPause;
				
				if (isPause) 
				{
					// With the fuel alert up, Escape does not pause. The toggle is undone and it
					// acts like close_fuel_bonus, showing the fuel counter for 2 s.
					if (alert_fuel.activeInHierarchy) {
						isPause = !isPause;
						fuel_audio.mute = false;
						Invoke ("active_gameplay",2.0f);
						alert_fuel.SetActive (false);
						fuel_Counter_bg.SetActive (true);
						HideAdmobBanner ();
						return;
					}
					PlaySound.instance.flySound_Pause ();
					button_click_sound ();
					// A time scale of 0 freezes physics and the Invoke timers until resume sets it
					// back to 1.
					Time.timeScale = 0;
					
					pauseDialogue.SetActive(true);
					gamePlay.SetActive (false);
					completeDialogue.SetActive(false);
					failedDialogue.SetActive(false);
					joyStick.SetActive(false);
					unity_ad ();
					showAdmob_Banner ();
				}
				else
				{
					Time.timeScale = 1;
					
					PlaySound.instance.PlaneSoundCheck ();
					
					PlaySound.instance.flySoundCheck ();
					
					pauseDialogue.SetActive (false);
					joyStick.SetActive (true);
					play_anim.Play("game_play",PlayMode.StopAll);
					
					gamePlay.SetActive (true);
					completeDialogue.SetActive (false);
					failedDialogue.SetActive (false);
					popUpAd_Hide ();
					HideAdmobBanner ();
				}
			}
		}



		//if complete(game completion here PlayerPrefs)
		if(isComplete && !isFailed && !isPause && isCompleteOnce)
		{
			isCompleteOnce=false;
			PlaySound.instance.flySound_Pause ();
			
			PlaySound.instance.PlayCompleteSound();
			
			
			// Starts from the balance that show_health saved on load; the health bonus below is
			// added to it.
			add_health_val = PlayerPrefs.GetInt("health_Index");
			
			// Counts 0 to 3 give 2000, 4000, 6000 or 8000 cash with 1 or 2 stars, plus 10000
			// health for count 3. Counts 4 to 13 give 10000 cash, 3 stars, and a health bonus from
			// 12000 up to 23000. Any other count adds nothing. Example: count 4 with health_Index
			// 5000 and p_Cash 3000 saves health_Index 17000 and p_Cash 13000.
			switch(sprite_obj_count)
			{
			case 0: current_score +=2000;
				stars_on_Complete[0].SetActive (true);
				// Each star gets its own delayed star sound, so the sounds play one after another.
				Invoke("mission_complete_Reward",0.1f);
				lifeCash.text="0";
				break;
			case 1: current_score +=4000;
				stars_on_Complete[0].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				lifeCash.text="0";
				break;
				
			case 2: current_score +=6000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.4f);
				lifeCash.text="0";
				break;
			case 3: current_score +=8000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.4f);
				add_health_val+=10000;
				lifeCash.text="10000";
				break;
			case 4: current_score +=10000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				stars_on_Complete[2].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text="12000";
				add_health_val+=12000;
				break;
				
			case 5: current_score +=10000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				stars_on_Complete[2].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text="13000";
				add_health_val+=13000;
				break;
			case 6: current_score +=10000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				stars_on_Complete[2].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text="14000";
				add_health_val+=14000;
				break;
			case 7: current_score +=10000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				stars_on_Complete[2].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text="15000";
				add_health_val+=15000;
				break;
			case 8: current_score +=10000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				stars_on_Complete[2].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text="16000";
				add_health_val+=16000;
				break;
			case 9: current_score +=10000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				stars_on_Complete[2].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text="17000";
				add_health_val+=17000;
				break;
			case 10: current_score +=10000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				stars_on_Complete[2].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text="18000";
				add_health_val+=18000;
				break;

			case 11: current_score +=10000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				stars_on_Complete[2].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text="20000";
				add_health_val+=20000;
				break;
			case 12: current_score +=10000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				stars_on_Complete[2].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text="22000";
				add_health_val+=22000;
				break;
			case 13: current_score +=10000;
				stars_on_Complete[0].SetActive (true);
				stars_on_Complete[1].SetActive (true);
				stars_on_Complete[2].SetActive (true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text="23000";
				add_health_val+=23000;
				break;
				
			}
			
			
			// The unlock value only rises; replaying an earlier level keeps the higher value.
			if(PlayerPrefs.GetInt("level_Unlocked")<current_Level)
			{
				PlayerPrefs.SetInt ("level_Unlocked",current_Level);
			}

			current_Level_unlocked=current_Level;
			
			score += current_score;
			PlayerPrefs.SetInt ("health_Index",add_health_val);
			PlayerPrefs.SetInt("p_Cash",score);
			gamePlay.SetActive (false);
			completeDialogue.SetActive(true);
			joyStick.SetActive(false);
			Invoke ("mission_complete_Welldone",0.96f);
			cashEarned.text=""+current_score;
			// Resets the time scale in case the seagull camera slowed it to 0.5.
			Time.timeScale = 1;
			unity_ad ();
			showAdmob_Banner ();
			AdsManager.Instance.showBanner ();
			AdsManager.Instance.Levelcomplete();
		}


		//if failed
		if(isFailed && !isPause && !isComplete && isFailedOnce)
		{
			isFailedOnce=false;

			// && binds tighter than ||, so a water or environment hit counts as a wrong landing
			// only while fuel_index is 0 or above.
			if (collisionDetect.isWaterDetected && fuel_index>=0 || collisionDetect.environment_collision && fuel_index >= 0) {
				if(Wrong_Landing){
					Wrong_Landing.SetActive (true);
				}
			} 
			else if (fuel_index < 0 && !plane_activator.is_missionTimeOver) {
				fuel_end_text.SetActive (true);
			}
			
			PlaySound.instance.flySound_Pause ();
			
			PlaySound.instance.PlayFailedSound();
			gamePlay.SetActive(false);
			joyStick.SetActive(false);
			failedDialogue.SetActive(true);
			if(onFailedCallOnce)
			{
				 
				onFailedCallOnce=false;
				showAdmob_Banner ();
				AdsManager.Instance.showBanner ();
				AdsManager.Instance.levelfailed ();
			}
		}
	}

	void mission_complete_Welldone(){
		
		PlaySound.instance.PlayWelldoneSound ();
	}
	
	void mission_complete_Reward(){
		
		PlaySound.instance.PlayStarSound ();
		
	}
	
	
	
	/// <summary>
	/// Runs every 0.2 s. The null check lets levels with no checkpoint skip it.
	/// </summary>
	void checkPoint_Sound(){
		
		
		if (squareCheckPoint) {
			float dist=Vector3.Distance(player.transform.position,squareCheckPoint.transform.position);
			// Distance is in world units; the pass-through sound plays the first time the player
			// comes within 70 of the checkpoint.
			if(dist < 70.0f && isSquare_Sound){
				isSquare_Sound=false;
				PlaySound.instance.PlayPassThroughSound();
			}
		}
	}

	//Buttons OnClick here.......
	public void onPauseClick(){

		isPause = !isPause;//condition 
		
		if (isPause) 
		{
			button_click_sound ();
			PlaySound.instance.flySound_Pause ();
			Time.timeScale = 0;
			
			pauseDialogue.SetActive(true);
			gamePlay.SetActive (false);
			completeDialogue.SetActive(false);
			failedDialogue.SetActive(false);
			joyStick.SetActive(false);
			
			unity_ad ();
			showAdmob_Banner ();
			
			AdsManager.Instance.showBanner ();
			AdsManager.Instance.Levelpaused();

		}
	}
	
	/// <summary>
	/// Undoes everything the pause did: time scale 1, sounds rechecked, dialogue hidden, gameplay
	/// animation restarted, joystick back.
	/// </summary>
	public void onResumeClick(){

		Time.timeScale = 1;
		
		PlaySound.instance.PlaneSoundCheck ();
		
		PlaySound.instance.flySoundCheck ();
		
		isPause = false;
		button_click_sound ();
		pauseDialogue.SetActive (false);
		play_anim.Play("game_play",PlayMode.StopAll);
		
		gamePlay.SetActive (true);
		completeDialogue.SetActive (false);
		failedDialogue.SetActive (false);
		joyStick.SetActive (true);
		popUpAd_Hide ();
		HideAdmobBanner ();
		AdsManager.Instance.hideBanner ();
	}
	
	//load existing level

	public void Continue(){

		Time.timeScale = 1;

		isPause = false;
		button_click_sound ();

		// Static, so it stays set while the scene at menuLevelNumber loads; Start in any
		// Game_Manager sets it back to false.
		isLevel_Continue =true;
		loading.SetActive (true);

		GameObject.Find ("SliderMgr").GetComponent<sliderMgr> ().enableSlider (menuLevelNumber);
		HideAdmobBanner ();

		hide_admob_int ();
		AdsManager.Instance.hideBanner ();
	}
	//Load Main Menu
	public void onMenuClick(){

		Time.timeScale = 1;
		button_click_sound ();
		Alert.SetActive (false);
		// Static flag kept across the load of the menu scene; Start here resets it to false.
		isLevelShow=true;
		loading.SetActive (true);
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(menuLevelNumber);

		AdsManager.Instance.hideBanner ();
	}

	//Load NextStage
	public void onNextClick(){

		Time.timeScale = 1;
		button_click_sound ();
		isLevelShow=true;
		Alert.SetActive(false);
		loading.SetActive (true);
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(menuLevelNumber);
		HideAdmobBanner ();

		hide_admob_int ();
	}

	//Load Restart Level
	public void onRestartClick(){
	
		Time.timeScale = 1;

		// Reloads the running scene, which runs Start again and resets all per-level state.
		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive (false);
		loading.SetActive (true);
	
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);

		button_click_sound ();
		AdsManager.Instance.hideBanner ();
	}

	
	public void fbShare()
	{
		
	}
	
	//Button Sounds
	void button_click_sound()
	{
		PlaySound.instance.PlayButtonSound ();
	}





	//Fuel Consumption

	void changeFuelImage(){
		//User will press Command(or, Throttle) to decrease fuel
		if(th_Slider.value > 0.0f && !isConsumeFuel)
		{
			isConsumeFuel=true;
		}
		if(isConsumeFuel && !isPause && !isFailed && !isComplete && HeliController.islanded_Success && !alert_fuel.activeInHierarchy && !fuel_Counter_bg.activeInHierarchy){

			fuel_index--;

			foreach(GameObject o in fuel)
			{
				//chnage fuel image here...
				if(fuel_index >= 0){
					// The first time the count reaches 1 it is put back to 2 and the alert shows,
					// with no image change that tick. Trace from 11: ticks show fuel[10] down to
					// fuel[2], then the alert shows. After it closes, ticks show fuel[1], then
					// fuel[0], then the empty state.
					if(fuel_index ==1 && alert_fuel_once && !end_fuel_once){
						fuel_audio.mute=false;
						fuel_index++;
						end_fuel_once=true;
						alert_fuel_once=false;
					
						alert_fuel.SetActive (true);
						showAdmob_Banner ();
					}
					if(!alert_fuel.activeInHierarchy){
						// fuel needs more entries than fuel_index, so at least 11 for the starting
						// value.
						if(o==fuel[fuel_index]){
							o.SetActive(true);
						}else{
							o.SetActive(false);
						}
					}
				}
				//when fuel decreses to 0, change state to idle 
				else{
					// The broadcast sits inside the loop, so it is sent once for each fuel entry.
					// RequireReceiver makes Unity log an error if nothing under player handles it.
					fuel_audio.mute=true;
					player.transform.BroadcastMessage("fuel_end_force",SendMessageOptions.RequireReceiver);
				}
			}

		}
	}//end fuel consumption
	//buy health buttons
	public void Buy_player_Health()
	{
		
	}
	//buy health buttons
	public void Buy_player_Health2()
	{
		
	}

	//In App Purchase for first health bundle

	public void inap_player_Health_granted()
	{
	
		// Replaces the balance with the bundle amount instead of adding to it, then reloads the
		// level so Start takes the entry fee from the new balance.
		PlayerPrefs.SetInt ("health_Index",Store_Manager.healthBundle1_amount);

		index = PlayerPrefs.GetInt ("health_Index");
		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive (false);
		loading.SetActive (true);
		PlaySound.instance.PlaneSoundCheck ();
		PlaySound.instance.flySoundCheck ();
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);
		HideAdmobBanner ();
	}


	
	//In App Purchase for second health bundle
	
	public void inap_player_Health_granted2()
	{
	
		// Same as the first bundle, using healthBundle2_amount.
		PlayerPrefs.SetInt ("health_Index",Store_Manager.healthBundle2_amount);
		index = PlayerPrefs.GetInt ("health_Index");

		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive (false);
		loading.SetActive (true);
		PlaySound.instance.PlaneSoundCheck ();
		PlaySound.instance.flySoundCheck ();
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);
		HideAdmobBanner ();
	}


	//In App for Fuel
	public void inapp_fuel()
	{
		button_click_sound ();
	}
	
	
	/// <summary>
	/// Clears ad_bonus_health so that the rewarded ad counts as a fuel request.
	/// </summary>
	public void Bonus_fuel(){

		button_click_sound ();
		ad_bonus_health = false;
		AdsManager.Instance.showRewardedUnity ();
	}

	public void bonus_fuel_granted(int fuel_val)
	{
		// fuel_val becomes the new gauge position. If the fuel alert is still showing, the
		// changeFuelImage call below only marks fuel as in use, and burning resumes on the next
		// tick. Because alert_fuel_once stays false, no second warning comes.
		fuel_audio.mute = true;
		fuel_index = fuel_val;
		end_fuel_once = false;
		changeFuelImage();
		alert_fuel.SetActive(false);
		HideAdmobBanner ();
	}

	public void close_fuel_bonus()
	{
		// The fuel sound is muted again only when the tank empties or bonus fuel is granted.
		fuel_audio.mute = false;
		
		// The fuel counter shown here blocks both fuel burn and the Escape key until active_gameplay
		// hides it 2 seconds later and clears end_fuel_once, which allows the warning logic to run again.
		Invoke("active_gameplay",2.0f);
		alert_fuel.SetActive (false);
		fuel_Counter_bg.SetActive (true);
		HideAdmobBanner ();
	}

	/// <summary>
	/// Ends the 2-second counter. Clearing end_fuel_once here and hiding fuel_Counter_bg let fuel
	/// burn and Escape work again.
	/// </summary>
	void active_gameplay()
	{
		end_fuel_once = false;
		fuel_Counter_bg.SetActive (false);
	}
}
