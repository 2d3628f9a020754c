/*
 * Builds a fresh scene of named objects and wires the components' public fields to them, so that
 * Engine frames reach a fully linked player, menu, handler, ball and projectile. Each new object
 * registers itself with the Engine and gets a Transform. Components are then added and
 * cross-linked in an order where every referenced object already exists.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scene as the editor would hold it, its fields wired as the inspector would. The example and
/// the tests both start from it.
/// </summary>
public class Scene
{
	public GameObject archerPlayer;
	public GameObject player;
	public GameObject playerSpawn;
	public GameObject horse;
	public GameObject horseSaddl;
	public GameObject fireBtn;
	public GameObject cube;
	public PlayerRelativeControl control;
	public GameController gameController;
	public Handlerjs1 handler;
	public LiveMenu menu;
	public RollABall ball;
	public ProjectileEnable projectileEnable;

	public Scene()
	{
		// Must run before any object is created: it empties the Engine's objects and pending
		// invokes, so nothing from an earlier scene gets frames or is returned by GameObject.Find.
		Engine.NewScene();
		archerPlayer = new GameObject("ArcherPlayer");
		archerPlayer.AddComponent<Animation>();
		playerSpawn = new GameObject("PlayerSpawn");
		playerSpawn.transform.position = new Vector3(2, 0, 5);
		horse = new GameObject("Horse");
		horse.AddComponent<Animation>();
		horseSaddl = new GameObject("horseSaddl");
		// Transform.Find matches direct children by name, so with this parent
		// horse.transform.Find("horseSaddl") returns the saddle.
		horseSaddl.transform.parent = horse.transform;
		horseSaddl.AddComponent<Renderer>();
		fireBtn = new GameObject("FireButton");
		fireBtn.AddComponent<FireButton>();
		gameController = new GameObject("GameController").AddComponent<GameController>();
		gameController.TopBar = new GameObject("TopBar");
		gameController.weaponbtn = new GameObject("weaponbtn");

		player = new GameObject("Player");
		control = player.AddComponent<PlayerRelativeControl>();
		player.AddComponent<AudioSource>();
		player.AddComponent<SmoothLookAttt1>();
		control.gameController = gameController;
		control.horse = horse;
		control.arrow1 = new GameObject("arrow1");
		control.moveJoystick = new GameObject("MoveJoystick").AddComponent<Joystick>();
		control.rotateJoystick = new GameObject("RotateJoystick").AddComponent<Joystick>();
		// Gives sounds the control plays a printable name: a clip field named walksoundclip,
		// played at 0.5, prints "PlayOneShot walksoundclip 0.5".
		Clips(control);

		menu = new GameObject("Menu").AddComponent<LiveMenu>();
		menu.gameObject.AddComponent<AudioSource>();
		menu.SoundButton = Button("SoundButton");
		menu.SoundButtonoff = Button("SoundButtonoff");
		menu.MusicButton = Button("MusicButton");
		menu.MusicButtonoff = Button("MusicButtonoff");
		menu.settingPanel = new GameObject("settingPanel");
		menu.menuBtns = new GameObject("menuBtns");
		menu.playerCam = new GameObject("playerCam");
		Clips(menu);

		handler = new GameObject("Handler").AddComponent<Handlerjs1>();
		handler.player = player;
		handler.fireBtn = fireBtn;

		ball = new GameObject("Ball").AddComponent<RollABall>();
		ball.gameObject.AddComponent<Collider>().bounds.extents = new Vector3(0.5f, 0.5f, 0.5f);
		ball.speed = 10;

		projectileEnable = new GameObject("Projectile").AddComponent<ProjectileEnable>();
		projectileEnable.projectileScript = projectileEnable.gameObject.AddComponent<projectile>();
		cube = new GameObject("Cube");
		cube.tag = "cube";
		cube.AddComponent<Collider>();
	}

	private static GameObject Button(string name)
	{
		GameObject button = new GameObject(name);
		button.AddComponent<Animation>();
		return button;
	}

	/// <summary>
	/// Each AnimationClip and AudioClip field gets a blank clip named after the field.
	/// </summary>
	private static void Clips(MonoBehaviour script)
	{
		// GetFields without flags sees only public fields, so private clip fields stay null and
		// fields of other types keep their values.
		foreach (FieldInfo field in script.GetType().GetFields())
			if (field.FieldType == typeof(AnimationClip))
				field.SetValue(script, new AnimationClip { name = field.Name });
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
	}
}
