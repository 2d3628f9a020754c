/*
 * Holds the tuning values and scene references for a joystick-driven archer, and picks which
 * legacy animation clips play on the object named "ArcherPlayer" and on the horse. Start resets
 * the shared static flags and timer, places the player at PlayerSpawn, assigns animation layers,
 * and either schedules cass or zeroes the weapon count depending on the loaded level. The Run,
 * walk and Diagonal methods choose clips from the FireButton weapon flags, and most of them hold
 * off while a shoot, death or mounted-shoot clip is playing. OnEnable and OnDisable turn
 * GameController.isGUI on and off, and OnEndGame triggers OnDisable by disabling this component.
 */
using System;
using UnityEngine;

/// <summary>
/// RequireComponent makes sure the CharacterController that Start fetches is present on the same
/// object.
/// </summary>
[RequireComponent(typeof (CharacterController))]
[Serializable]
public class PlayerRelativeControl : MonoBehaviour
{
	public Joystick moveJoystick;
	public Joystick rotateJoystick;
	public int countPos;
	public GameController gameController;
	public Store store;
	public bool isStop;
	public Vector3 tempVector;
	
	/// <summary>
	/// These static flags are shared by every instance and by any other script that reads them;
	/// Start resets them each time a player component starts.
	/// </summary>
	[NonSerialized] public static bool idleset;
	[NonSerialized] public static bool controller1;
	[NonSerialized] public static bool camAdjust;
	
	public Transform cameraPivot;
	[NonSerialized] public static bool check;
	public float forwardSpeed;
	public float backwardSpeed;
	public float sidestepSpeed;
	public float jumpSpeed;
	public float inAirMultiplier;
	public Vector2 rotationSpeed;
	public Vector2 absJoyPos;
	private Transform thisTransform;
	private CharacterController character;
	private Vector3 cameraVelocity;
	private Vector3 velocity;
	
	/// <summary>
	/// Defaults set in the constructor; values serialized in the inspector replace them when Unity
	/// deserializes the component.
	/// </summary>
	public PlayerRelativeControl()
	{
		forwardSpeed = 1.0f;
		backwardSpeed = 1.0f;
		sidestepSpeed = 1.0f;
		jumpSpeed = 8.0f;
		inAirMultiplier = 0.25f;
		rotationSpeed = new Vector2(50.0f, 25.0f);
		acceleration = Vector3.zero;
		allowWalkSound = true;
	}
	
	/// <summary>
	/// The allowWalkSound gate makes this a 0.5 s cooldown: a call at t=0 plays the clip, a call at
	/// t=0.2 is ignored, and the Invoke re-opens the gate at t=0.5. The gate closes even when the
	/// PlayerPrefs string "MusicOn" is not exactly "True" and nothing is played.
	/// </summary>
	public virtual void walksound()
	{
		if (allowWalkSound)
		{
			if (PlayerPrefs.GetString("MusicOn") == "True")
				GetComponent<AudioSource>().PlayOneShot(walksoundclip, 0.5f);
			
			allowWalkSound = false;
			// Invoke looks the method up by its string name, so renaming allowWalkSoundTrue would
			// stop the gate from ever reopening, with no compile error.
			Invoke("allowWalkSoundTrue", 0.5f);
		}
	}
	
	public virtual void allowWalkSoundTrue()
	{
		allowWalkSound = true;
	}
	
	/// <summary>
	/// weaponCount is set to one less than Store.x before weaponChange runs, so weaponChange sees,
	/// for example, 2 when Store.x is 3.
	/// </summary>
	public virtual void cass()
	{
		Store.weaponCount = Store.x;
		Store.weaponCount--;
		gameController.weaponChange();
		FireButton.playIdleNow = false;
	}
	
	public virtual void Start()
	{
		// Application.loadedLevel is the build index; in scene 4 the weapon count is zeroed at
		// once, and in every other scene cass runs 0.5 s later.
		if (Application.loadedLevel != 4)
			Invoke("cass", 0.5f);
		else
			Store.weaponCount = 0;
		
		isStop = false;
		countPos = 0;
		check = false;
		idleset = true;
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 3;
		controller1 = false;
		camAdjust = false;
		startFireSound = true;
		// ClampForever keeps the death clip posed on its last frame after it finishes, instead of
		// looping or resetting.
		deathAnim.wrapMode = WrapMode.ClampForever;
		thisTransform = GetComponent<Transform>();
		character = GetComponent<CharacterController>();
		
		// When no PlayerSpawn object exists, the player keeps its position in the scene.
		GameObject playerSpawn = GameObject.Find("PlayerSpawn");
		if (playerSpawn)
			thisTransform.position = playerSpawn.transform.position;
		
		// Each line looks up "ArcherPlayer" by name, so that object and every referenced clip must
		// exist or Start throws here. In legacy Animation, clips on higher layers take blend
		// weight before lower ones, which lets the shoot clip on layer 201 override the run clips.
		GameObject.Find("ArcherPlayer").GetComponent<Animation>()[reverseShootAnim.name].layer = 201;
		GameObject.Find("ArcherPlayer").GetComponent<Animation>()[runPlayerWithoutWeaponForwAnim.name].layer = 21;
		GameObject.Find("ArcherPlayer").GetComponent<Animation>()[runPlayerWithBowForwAnim.name].layer = 23;
		GameObject.Find("ArcherPlayer").GetComponent<Animation>()[runPlayerWithoutWeaponBackAnim.name].layer = 24;
		GameObject.Find("ArcherPlayer").GetComponent<Animation>()[runPlayerWithBowBackAnim.name].layer = 26;
		horse.GetComponent<Animation>()[HorseGetOnAnim.name].layer = 42;
		horse.GetComponent<Animation>()[HorseGetOffAnim.name].layer = 43;
		horse.GetComponent<Animation>()[HorseIdleAnim.name].layer = 44;
		horse.GetComponent<Animation>()[HorseRunAnim.name].layer = 45;
		horse.GetComponent<Animation>()[HorseLeftTurnAnim.name].layer = 46;
		horse.GetComponent<Animation>()[HorseRightTurnAnim.name].layer = 47;
		horse.GetComponent<Animation>()[HorseJumpAnim.name].layer = 48;
		horse.GetComponent<Animation>()[HorseAttackWithBowAnim.name].layer = 49;
		horse.GetComponent<Animation>()[Horsetwolegjump.name].layer = 60;
		GameObject.Find("ArcherPlayer").GetComponent<Animation>()[PlayerGetOnAnim.name].layer = 50;
		GameObject.Find("ArcherPlayer").GetComponent<Animation>()[PlayerRunAnim.name].layer = 53;
		GameObject.Find("ArcherPlayer").GetComponent<Animation>()[PlayerRunBowAnim.name].layer = 55;
		// The mounted bow run clip plays at half speed.
		GameObject.Find("ArcherPlayer").GetComponent<Animation>()[PlayerRunBowAnim.name].speed = 0.5f;
		GameObject.Find("ArcherPlayer").GetComponent<Animation>()[PlayerAttackWithBowAnim.name].layer = 59;
	}
	
	/// <summary>
	/// Hides arrow1 and clears the GUI flag; OnEnable below sets the flag back.
	/// </summary>
	public virtual void OnDisable()
	{
		arrow1.SetActive(false);
		GameController.isGUI = false;
	}
	
	public virtual void OnEnable()
	{
		gameController.TopBar.SetActive(true);
		
		// The weapon button is shown in every scene except build index 5.
		if (Application.loadedLevel != 5)
			gameController.weaponbtn.SetActive(true);
		
		GameController.isGUI = true;
	}
	
	/// <summary>
	/// Disabling this component afterwards makes Unity call OnDisable, which also clears
	/// GameController.isGUI.
	/// </summary>
	public virtual void OnEndGame()
	{
		moveJoystick.Disable();
		rotateJoystick.Disable();
		enabled = false;
	}
	
	private bool isEnabled;
	
	public virtual void isStopFunc()
	{
		isStop = false;
	}
	
	/// <summary>
	/// Only the renderer of the direct child "horseSaddl" is switched off; the object stays active.
	/// Transform.Find returns null if that child is absent, and this line then throws.
	/// </summary>
	public virtual void HorseDelayDisappear()
	{
		horse.transform.Find("horseSaddl").GetComponent<Renderer>().enabled = false;
	}
	
	public virtual void idlesetfunc()
	{
		idleset = false;
		FireButton.ShootAnim = true;
	}
	
	public AudioClip walksoundclip;
	public Transform cameraPivotParent;
	public Transform archer;
	public GameObject sword;
	public GameObject bow;
	public GameObject quiver;
	public GameObject arrow1;
	public GameObject horse;
	public AudioClip Horsewalksoundclip;
	public AudioClip FireSound;
	public bool startFireSound;
	private Vector3 cameraHorsePosition;
	private Quaternion cameraHorseRotation;
	private Vector3 cameraArcherPosition;
	private Quaternion cameraArcherRotation;
	private Vector3 zoomedArcherPosition;
	private Quaternion zoomedArcherRotation;
	
	/// <summary>
	/// The weapon flags are tested in the order sword, bow, none, and the first true one wins. With
	/// the bow, the run clip waits until neither "shoot" nor "die1" is playing, so running does not
	/// cut off a shot or the death clip. StopAll stops every other clip on the rider during the 0.5
	/// s crossfade.
	/// </summary>
	public virtual void RunForward()
	{
		if (FireButton.swordSelected)
		{
		}
		else if (FireButton.bowSelected)
		{
			if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("shoot") && !GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("die1"))
				GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(runPlayerWithBowForwAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if (FireButton.noWeaponSelected)
		{
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(runPlayerWithoutWeaponForwAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	/// <summary>
	/// Horse and rider clips are crossfaded together, and the call is skipped while the rider plays
	/// "IdleHorseBowShoot".
	/// </summary>
	public virtual void RunForwardWithHorse()
	{
		if (FireButton.swordSelected)
		{
		}
		else if (FireButton.bowSelected)
		{
			if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("IdleHorseBowShoot"))
			{
				horse.GetComponent<Animation>().CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopAll);
				GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(PlayerRunBowAnim.name, 0.5f, PlayMode.StopAll);
			}
		}
		else if (FireButton.noWeaponSelected)
		{
			horse.GetComponent<Animation>().CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(PlayerRunAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	public virtual void RunBackward()
	{
		if (FireButton.swordSelected)
		{
		}
		else if (FireButton.bowSelected)
		{
			if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("shoot") && !GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("die1"))
				GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(runPlayerWithBowBackAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if (FireButton.noWeaponSelected)
		{
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(runPlayerWithoutWeaponBackAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	/// <summary>
	/// Uses the same horse and rider run clips as RunForwardWithHorse.
	/// </summary>
	public virtual void RunBackwardWithHorse()
	{
		if (FireButton.swordSelected)
		{
		}
		else if (FireButton.bowSelected)
		{
			if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("IdleHorseBowShoot"))
			{
				horse.GetComponent<Animation>().CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopAll);
				GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(PlayerRunBowAnim.name, 0.5f, PlayMode.StopAll);
			}
		}
		else if (FireButton.noWeaponSelected)
		{
			horse.GetComponent<Animation>().CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(PlayerRunAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	public virtual void RunLeft()
	{
		if (FireButton.swordSelected)
		{
		}
		else if (FireButton.bowSelected)
		{
			if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("shoot") && !GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("die1"))
				GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(runPlayerWithBowLeftAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if (FireButton.noWeaponSelected)
		{
		}
	}
	
	/// <summary>
	/// Unlike the on-foot versions, the mounted turns ignore the weapon flags and check only the
	/// mounted shoot clip.
	/// </summary>
	public virtual void RunLeftWithHorse()
	{
		if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("IdleHorseBowShoot"))
		{
			horse.GetComponent<Animation>().CrossFade(HorseLeftTurnAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(PlayerLeftTurnAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	public virtual void RunRight()
	{
		if (FireButton.swordSelected)
		{
		}
		else if (FireButton.bowSelected)
		{
			if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("shoot") && !GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("die1"))
			{
			}
		}
		else if (FireButton.noWeaponSelected)
		{
			// Play switches clips immediately with no blend, unlike the 0.5 s CrossFade used
			// elsewhere.
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().Play(runPlayerWithoutWeaponRightAnim.name, PlayMode.StopAll);
		}
	}
	
	public virtual void RunRightWithHorse()
	{
		if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("IdleHorseBowShoot"))
		{
			horse.GetComponent<Animation>().CrossFade(HorseRightTurnAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(PlayerRightTurnAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	/// <summary>
	/// Holds off only while "shoot" plays; playerwalkbackward also holds off for "die1".
	/// </summary>
	public virtual void playerwalkforward()
	{
		if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("shoot"))
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(playerwalkAnim.name, 0.5f, PlayMode.StopAll);
	}
	
	/// <summary>
	/// The horse walk clip is paired with the rider's idle clip.
	/// </summary>
	public virtual void horsewalkforward()
	{
		if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("IdleHorseBowShoot"))
		{
			horse.GetComponent<Animation>().CrossFade(horsewalkAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(PlayerIdleAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	public virtual void playerwalkbackward()
	{
		if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("shoot") && !GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("die1"))
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(playerwalkAnim.name, 0.5f, PlayMode.StopAll);
	}
	
	public virtual void horsewalkbackward()
	{
		if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("IdleHorseBowShoot"))
		{
			horse.GetComponent<Animation>().CrossFade(horsewalkAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(PlayerIdleAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	public virtual void PlayerRunDiagonal()
	{
		if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("shoot") && !GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("die1"))
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().Play(runPlayerWithoutWeaponForwAnim.name, PlayMode.StopAll);
	}
	
	public virtual void HorseRunDiagonal()
	{
		if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("IdleHorseBowShoot"))
		{
			horse.GetComponent<Animation>().Play(HorseRunAnim.name, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().Play(PlayerRunAnim.name, PlayMode.StopAll);
		}
	}
	
	public virtual void PlayerwalkDiagonal()
	{
		if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("shoot") && !GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("die1"))
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().Play(playerwalkAnim.name, PlayMode.StopAll);
	}
	
	/// <summary>
	/// The horse walk clip is paired here with the rider's run clip.
	/// </summary>
	public virtual void HorsewalkDiagonal()
	{
		if (!GameObject.Find("ArcherPlayer").GetComponent<Animation>().IsPlaying("IdleHorseBowShoot"))
		{
			horse.GetComponent<Animation>().Play(horsewalkAnim.name, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").GetComponent<Animation>().Play(PlayerRunAnim.name, PlayMode.StopAll);
		}
	}
	
	public GameObject mainCamera;
	
	/// <summary>
	/// OnGUI can run several times per frame. The sign of camRotation.x picks the horse turn clip,
	/// and a value of exactly zero leaves the current clip playing.
	/// </summary>
	public virtual void OnGUI()
	{
		if (FireButton.enableHorse)
		{
			if (camRotation.x > 0)
				horse.GetComponent<Animation>().CrossFade(HorseRightTurnAnim.name, 0.5f, PlayMode.StopAll);
			else if (camRotation.x < 0)
				horse.GetComponent<Animation>().CrossFade(HorseLeftTurnAnim.name, 0.5f, PlayMode.StopAll);
		}
		
		if (myTimer > 0)
		{
			// The cast applies to myTimer before the division. For myTimer = 125.37: minutes = 125
			// / 60 = 2, seconds = 125 % 60 = 5, fraction ≈ 12537 % 100 = 37, giving textTime
			// "02:05:37".
			minutes = (int)myTimer / 60;
			seconds = (int)myTimer % 60;
			fraction = (int)((myTimer * 100) % 100);
		}
		
		// When myTimer is zero or below, the previous minutes, seconds and fraction are formatted
		// again.
		textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
		if (moving)
		{
		}
	}
	
	public Vector2 camRotation;
	public bool moving;
	public Vector3 acceleration;
	/// <summary>
	/// Shared static countdown value; Start and resettimer set it to 3.
	/// </summary>
	[NonSerialized] public static float myTimer;
	private string textTime;
	private int minutes;
	private int seconds;
	private int fraction;
	
	public virtual void resettimer()
	{
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 3;
	}
	
	/// <summary>
	/// Hides the saddle and blends the rider to idle over a shorter 0.2 s.
	/// </summary>
	public virtual void PlayIdleAndHideHorse()
	{
		horse.transform.Find("horseSaddl").GetComponent<Renderer>().enabled = false;
		GameObject.Find("ArcherPlayer").GetComponent<Animation>().CrossFade(idlePlayerAnim.name, 0.2f, PlayMode.StopAll);
	}
	
	public AnimationClip reverseShootAnim;
	public AnimationClip runPlayerWithoutWeaponForwAnim;
	public AnimationClip runPlayerWithSwordForwAnim;
	public AnimationClip runPlayerWithBowForwAnim;
	public AnimationClip runPlayerWithoutWeaponBackAnim;
	public AnimationClip runPlayerWithSwordBackAnim;
	public AnimationClip runPlayerWithBowBackAnim;
	public AnimationClip attackPlayerWithoutWeaponAnim1;
	public AnimationClip attackPlayerWithoutWeaponAnim2;
	public AnimationClip attackPlayerWithSwordAnim1;
	public AnimationClip attackPlayerWithSwordAnim2;
	public AnimationClip attackPlayerWithBowAnim;
	public AnimationClip runPlayerWithoutWeaponRightAnim;
	public AnimationClip runPlayerWithSwordRightAnim;
	public AnimationClip runPlayerWithBowRightAnim;
	public AnimationClip runPlayerWithoutWeaponLeftAnim;
	public AnimationClip runPlayerWithSwordLeftAnim;
	public AnimationClip runPlayerWithBowLeftAnim;
	public AnimationClip idlePlayerWithoutWeaponAnim;
	public AnimationClip idlePlayerWithSwordAnim;
	public AnimationClip idlePlayerWithBowAnim;
	public AnimationClip jumpPlayerWithoutWeaponAnim;
	public AnimationClip playerwalkAnim;
	public AnimationClip HorseGetOnAnim;
	public AnimationClip HorseGetOffAnim;
	public AnimationClip HorseIdleAnim;
	public AnimationClip HorseRunAnim;
	public AnimationClip HorseJumpAnim;
	public AnimationClip HorseLeftTurnAnim;
	public AnimationClip HorseRightTurnAnim;
	public AnimationClip HorseAttackWithBowAnim;
	public AnimationClip horsewalkAnim;
	public AnimationClip Horsetwolegjump;
	public AnimationClip PlayerGetOnAnim;
	public AnimationClip PlayerGetOffAnim;
	public AnimationClip PlayerIdleAnim;
	public AnimationClip PlayerRunAnim;
	public AnimationClip PlayerRunSwordAnim;
	public AnimationClip PlayerRunBowAnim;
	public AnimationClip PlayerJumpAnim;
	public AnimationClip PlayerLeftTurnAnim;
	public AnimationClip PlayerRightTurnAnim;
	public AnimationClip PlayerAttackWithBowAnim;
	public AnimationClip playertwoleghorseAnim;
	public AnimationClip runPlayerBackAnim;
	public AnimationClip runPlayerForwAnim;
	public AnimationClip runPlayerAimForwAnim;
	public AnimationClip runPlayerAimBackAnim;
	public AnimationClip runPlayerAimRightAnim;
	public AnimationClip runPlayerAimLeftAnim;
	public AnimationClip idlePlayerAnim;
	public AnimationClip shootFrontPlayerAnim;
	public AnimationClip deathAnim;
	public bool allowWalkSound;
	
	/// <summary>
	/// Only raises GameController.onDeath.
	/// </summary>
	public virtual void timeScale0()
	{
		GameController.onDeath = true;
	}
	
	public virtual void Main()
	{
	}
}
