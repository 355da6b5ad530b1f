using UnityEngine;
using Xunit;

// The scripts share static state and the engine stand-in's frame loop is global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the game does, through the scenes that the start builds and the
/// touches it reads, then the branches those rest on.
/// </summary>
public class GameTests {
	static readonly string[] Wheels = { "Wheel_FL", "Wheel_FR", "Wheel_BL", "Wheel_BR" };

	// The finger once round the steering wheel's centre (150, 150), counter-clockwise.
	static readonly string[] Circle = {
		"Moved 221 221", "Moved 160 249", "Moved 140 249", "Moved 79 221", "Moved 50 150",
		"Moved 79 79", "Moved 140 51", "Moved 160 51", "Moved 221 79", "Moved 250 150"
	};

	/// <summary>
	/// Loads the title, so its banner exists, then the game, and waits out the game's fade-in.
	/// </summary>
	static void StartGame() {
		Scenes.Register();
		Engine.Load("Title");
		Engine.Load(Scenes.Game);
		// Sixty frames are 1.2 s, past the 1 s clip on Zet_black_screen, whose end event finishes
		// the fade, as the fade-in test checks.
		Play("60");
	}

	/// <summary>
	/// Every line goes through Scenes.Play, so a finger left down by one line keeps its id in the
	/// next, and a line without touches lifts every finger with no Ended phase.
	/// </summary>
	static void Play(params string[] lines) {
		foreach (string line in lines) {
			Scenes.Play(line);
		}
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so this throws a NullReferenceException for an
	/// object that is switched off or was dropped by a scene load.
	/// </summary>
	static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	static WheelCollider RearLeft { get { return Find<WheelCollider>("Wheel_BL"); } }

	static void AssertTorque(float motor, float brake) {
		foreach (string wheel in Wheels) {
			Assert.Equal(motor, Find<WheelCollider>(wheel).motorTorque);
			Assert.Equal(brake, Find<WheelCollider>(wheel).brakeTorque);
		}
	}

	static bool Takes(string button) { return Find<Collider2D>(button).enabled; }

	/// <summary>
	/// Taps the pause button at (900, 500), then waits 0.4 s, longer than the pause box's 0.3 s
	/// opening clip.
	/// </summary>
	static void Pause() { Play("Began 900 500", "Ended 900 500", "20"); }

	[Fact]
	public void Title_fades_in_unlocks_after_8_s_and_a_tap_loads_the_game() {
		Scenes.Register();
		Engine.Load("Title");
		Title_script title = Find<Title_script>("Title");
		// 60 frames (1.2 s) outlast the black screen's 1 s fade clip.
		Play("60");
		Assert.Equal(0, title.Black_screen.GetComponent<SpriteRenderer>().color.a);
		Assert.False(title.asdf.activeSelf);
		// 342 more frames bring the total to 402 (8.04 s), just past the 8 s lock.
		Play("342");
		Assert.True(title.asdf.activeSelf);
		Title_script.bannerView.Show();
		Play("Ended 480 270");
		Assert.False(Title_script.bannerView.IsShown);
		Assert.False(title.asdf.activeSelf);
		Assert.True(title.audio.isPlaying);
		// 0.8 s after the tap the title is still loaded; after 20 more frames (1.2 s in all) the
		// game has been loaded at the end of a frame.
		Play("40");
		Assert.Equal("Title", Application.loadedLevelName);
		Play("20");
		Assert.Equal(Scenes.Game, Application.loadedLevelName);
	}

	[Fact]
	public void Game_fade_in_clears_the_black_screen_and_switches_it_off() {
		Scenes.Register();
		Engine.Load("Title");
		Engine.Load(Scenes.Game);
		GameObject black = GameObject.Find("Zet_black_screen");
		// Each frame advances the 1 s clip by 0.02 s, so its end event comes on the 50th frame: 45
		// frames leave the screen on, and 55 have passed that frame.
		Play("45");
		Assert.True(black.activeSelf);
		Play("10");
		Assert.False(black.activeSelf);
		Assert.Equal(0, black.GetComponent<SpriteRenderer>().color.a);
	}

	[Fact]
	public void Touches_go_to_the_object_they_began_on() {
		StartGame();
		UI_Accel_A_script accel = Find<UI_Accel_A_script>("UI_Accel_A");
		// (880, 100) lies in UI_Accel_A's 120 by 120 box, and (870, 110) in the next line still
		// does, so the release counts.
		Play("Began 880 100");
		AssertTorque(20, 0);
		Play("Moved 870 110", "Ended 870 110");
		AssertTorque(0, 10);
		Assert.Same(accel.Touch_out_sound_A, accel.audio.clip);
		// (250, 150) lies in the steering area, 240 wide around (150, 150).
		Play("Began 250 150", "Moved 221 221");
		Assert.Equal(new Vector3(221, 221, 0).ToString(), Touch_manager_script.Touch_Position.ToString());
		Assert.True(RearLeft.steerAngle > 0);
		Play("Ended 221 221", "Began 480 450");
		Assert.Equal("UI_null", Find<Touch_manager_script>("Touch_manager").Hit_name[0].name);
		// When the first of two fingers lifts, the other still reaches the button it began on.
		Play("Began 640 100", "Stationary 640 100 Began 880 100", "Ended 640 100 Stationary 880 100", "Stationary 880 100", "Ended 880 100");
		AssertTorque(0, 10);
		// A finger already down when the game starts has no object; the others are still routed.
		Engine.Load(Scenes.Game);
		// With no finger held, the Stationary touch gets the lowest free id, 0, as a new touch
		// would, and the Began then gets 1.
		Play("Stationary 480 450 Began 880 100");
		AssertTorque(20, 0);
	}

	[Fact]
	public void Accelerator_A_drives_at_20_while_held_and_holds_brake_10_on_release() {
		StartGame();
		// Set beforehand so the test can see the press clear it.
		Player_Ctrl.isAccel_B = true;
		Play("Began 880 100");
		AssertTorque(20, 0);
		Assert.False(Player_Ctrl.isAccel_B);
		// A gear change made with another finger takes effect while A is held.
		Play("Stationary 880 100 Began 880 360", "Stationary 880 100 Ended 880 360", "Stationary 880 100");
		AssertTorque(-20, 0);
		Play("Ended 880 100");
		AssertTorque(0, 10);
	}

	[Fact]
	public void Accelerator_B_drives_slowly_and_flags_it_while_held() {
		StartGame();
		Play("Began 760 100", "Stationary 760 100");
		AssertTorque(5, 0);
		Assert.True(Player_Ctrl.isAccel_B);
		Play("Ended 760 100");
		AssertTorque(0, 5);
		Assert.False(Player_Ctrl.isAccel_B);
	}

	[Fact]
	public void Brake_holds_50_while_held_and_after_release() {
		StartGame();
		Play("Began 640 100");
		AssertTorque(0, 50);
		// Pressing the accelerator over the held brake leaves the rear-left brake torque at 50.
		Play("Stationary 640 100 Began 880 100");
		Play("Stationary 640 100 Stationary 880 100");
		Assert.Equal(50, RearLeft.brakeTorque);
		Play("Ended 640 100 Ended 880 100", "Began 640 100", "Ended 640 100", "10");
		AssertTorque(0, 50);
	}

	[Fact]
	public void Gear_R_reverses_the_accelerators_and_D_sets_them_forward_again() {
		StartGame();
		UI_D_button_script d = Find<UI_D_button_script>("UI_D_button");
		UI_R_button_script r = Find<UI_R_button_script>("UI_R_button");
		Play("Began 880 260", "Ended 880 260");
		Assert.Equal(1, Touch_manager_script.Drive_Axis);
		Assert.True(d.isActive);
		Play("Began 880 360", "Ended 880 360");
		Assert.Equal(-1, Touch_manager_script.Drive_Axis);
		Assert.True(r.isActive);
		Assert.False(d.isActive);
		// A second tap on R keeps the axis at -1 rather than toggling it.
		Play("Began 880 360", "Ended 880 360");
		Assert.Equal(-1, Touch_manager_script.Drive_Axis);
		Play("Began 880 100");
		AssertTorque(-20, 0);
		Play("Ended 880 100", "Began 880 260", "Ended 880 260");
		Assert.Equal(1, Touch_manager_script.Drive_Axis);
		Assert.False(r.isActive);
	}

	[Fact]
	public void Steering_wheel_turns_the_rear_wheels_and_eases_back_on_release() {
		StartGame();
		Play("Began 250 150");
		Play(Circle);
		// One turn of the finger counts about 4 units: 9 degrees a unit at the wheels, 120 drawn.
		Assert.Equal(35.8f, RearLeft.steerAngle, 0.1f);
		Assert.Equal(35.8f, Find<WheelCollider>("Wheel_BR").steerAngle, 0.1f);
		Assert.Equal(3.98f * 120 - 360, GameObject.Find("Actor_Handle").transform.localEulerAngles.z, 1f);
		// 11 frames (0.22 s) after release the angle lies between 1 and 35; 16 frames later it is
		// exactly 0.
		Play("Ended 250 150", "10");
		Assert.InRange(RearLeft.steerAngle, 1f, 35f);
		Play("16");
		Assert.Equal(0f, RearLeft.steerAngle);
	}

	[Fact]
	public void Forklift_body_follows_the_rear_left_wheel_rpm() {
		StartGame();
		Assert.Equal(new Vector3(0, -0.1f, -0.8f), Find<Rigidbody>("Forklift").centerOfMass);
		RearLeft.rpm = 100;
		Play("1");
		Assert.Equal(5f, GameObject.Find("Wheel_FR_mesh").transform.localEulerAngles.x, 3);
		AudioSource engine = Find<AudioSource>("Forklift");
		Assert.Equal(1.5f, engine.pitch, 3);
		Assert.Equal(0.4f, engine.volume, 3);
	}

	[Fact]
	public void Fork_moves_while_its_button_is_held_with_the_lift_sound() {
		StartGame();
		Transform fork = GameObject.Find("Fork").transform;
		AudioSource lift = Find<AudioSource>("Fork_Ceiling");
		// Heights are steps of 0.007 from 0.2: ten Stationary frames give 0.27, the release adds
		// one more to 0.277, and going down, five Stationary frames and the slide off make six
		// steps, down to 0.235.
		Play("Began 640 360", "10 Stationary 640 360");
		Assert.Equal(0.27f, fork.position.y, 3);
		Assert.True(lift.isPlaying);
		Play("Ended 640 360", "10");
		Assert.Equal(0.277f, fork.position.y, 3);
		Assert.False(lift.isPlaying);
		Play("Began 640 260", "5 Stationary 640 260", "Moved 480 450", "10");
		Assert.Equal(0.235f, fork.position.y, 3);
		Assert.False(lift.isPlaying);
	}

	[Fact]
	public void Camera_follows_behind_and_left_of_the_forklift() {
		StartGame();
		GameObject.Find("Forklift").transform.localEulerAngles = new Vector3(0, 90, 0);
		Play("1");
		Transform camera = GameObject.Find("Main_Camera").transform;
		Assert.Equal(new Vector3(-5, 2, 1).ToString(), camera.position.ToString());
		Vector3 aim = Vector3.Normalize(GameObject.Find("Look_at_point").transform.position - camera.position);
		Assert.Equal(aim.ToString(), camera.forward.ToString());
	}

	[Fact]
	public void Props_sound_on_impact_and_with_speed() {
		StartGame();
		// 50 more frames put the clock at 2.2 s, past the 2 s in which props stay silent.
		Play("50");
		foreach ((string name, float factor, float lowered) in new[] { ("Box", 0.1f, 0f), ("Drum", 0.3f, -0.1f), ("Hugebox", 0.3f, -0.1f), ("Pallet", 0.3f, -0.1f) }) {
			GameObject prop = GameObject.Find(name);
			Assert.Equal(lowered, prop.GetComponent<Rigidbody>().centerOfMass.y);
			// (3, 4, 0) has magnitude 5, so the volume should be 5 times each prop's factor.
			prop.GetComponent<Rigidbody>().velocity = new Vector3(3, 4, 0);
			Play("1");
			Assert.Equal(5 * factor, prop.audio.volume, 3);
			// SendMessage without a value passes null to a method that takes a parameter.
			prop.SendMessage("OnCollisionEnter");
			Assert.True(prop.audio.isPlaying);
		}
		Assert.Equal(-0.1f, Find<Rigidbody>("Props_manager").centerOfMass.y);
	}

	[Fact]
	public void Pause_stops_the_forklift_shows_the_banner_and_opens_the_box() {
		StartGame();
		Assert.False(Title_script.bannerView.IsShown);
		// The accelerator finger disappears at the next line with no Ended, so torque 0 and brake
		// 10 come from the pause itself.
		Play("Began 880 100", "Began 900 500", "Ended 900 500");
		AssertTorque(0, 10);
		Assert.True(Title_script.bannerView.IsShown);
		Assert.True(Takes("Black_screen"));
		Assert.False(Takes("Resume_button"));
		// 15 frames cover the pause box's 0.3 s opening clip.
		Play("15");
		Assert.True(Takes("Resume_button") && Takes("Restart_button") && Takes("Quit_button"));
		// The dim screen takes the touches meant for the game's buttons.
		Play("Began 880 100");
		AssertTorque(0, 10);
	}

	[Fact]
	public void Resume_hides_the_banner_and_closes_the_box() {
		StartGame();
		Pause();
		// (480, 360) lies in the Resume button's 200 by 60 box.
		Play("Began 480 360", "Ended 480 360");
		Assert.False(Title_script.bannerView.IsShown);
		Play("15");
		Assert.False(Takes("Resume_button") || Takes("Restart_button") || Takes("Quit_button") || Takes("Black_screen"));
		Assert.NotEqual(0, Find<SpriteRenderer>("Resume_button").color.a);
		Play("16");
		Assert.Equal(0, Find<SpriteRenderer>("Resume_button").color.a);
		Assert.Equal(0, Find<SpriteRenderer>("Quit_button").color.a);
	}

	[Fact]
	public void Restart_reloads_the_game() {
		StartGame();
		GameObject forklift = GameObject.Find("Forklift");
		// R is chosen first so the reloaded scene has to set the static Drive_Axis back to 1.
		Play("Began 880 360", "Ended 880 360");
		Pause();
		Play("Began 480 270", "Ended 480 270", "15");
		Assert.Equal(Scenes.Game, Application.loadedLevelName);
		Assert.NotSame(forklift, GameObject.Find("Forklift"));
		// Engine.Load only wakes scripts; Start runs on the first frame after it, so one frame is
		// played before the check.
		Play("1");
		Assert.Equal(1, Touch_manager_script.Drive_Axis);
		Assert.False(Title_script.bannerView.IsShown);
	}

	[Fact]
	public void Quit_asks_and_No_returns_to_the_pause_box_and_Yes_quits() {
		StartGame();
		Pause();
		// Quit at (480, 180): after 0.3 s the pause buttons are closed and the question box has
		// yet to open; it opens after another 0.3 s.
		Play("Began 480 180", "Ended 480 180", "15");
		Assert.False(Takes("Resume_button") || Takes("Quit_button"));
		Assert.False(Takes("Yes_button") || Takes("No_button"));
		Play("15");
		Assert.True(Takes("Yes_button") && Takes("No_button"));
		// (560, 200) is No; once the question box has closed, the pause box takes another 0.3 s to
		// reopen.
		Play("Began 560 200", "Ended 560 200", "15");
		Assert.False(Takes("Yes_button") || Takes("No_button"));
		Assert.False(Takes("Resume_button"));
		Play("15");
		Assert.True(Takes("Resume_button") && Takes("Restart_button") && Takes("Quit_button"));
		// (400, 200) is Yes; quit comes only after its 0.3 s clip ends, and Scenes.Play stops
		// running frames once Engine.quit is set.
		Play("Began 480 180", "Ended 480 180", "30", "Began 400 200", "Ended 400 200");
		Assert.False(Engine.quit);
		Play("15");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Title_ignores_taps_until_it_unlocks() {
		Scenes.Register();
		Engine.Load("Title");
		// The first tap falls on frame 1 and the second on frame 399 (7.98 s), both under the 8 s
		// lock; the 100 idle frames show that no load followed.
		Play("Ended 480 270", "398 Ended 480 270", "100");
		Assert.Equal("Title", Application.loadedLevelName);
		Assert.False(Find<AudioSource>("Title").isPlaying);
	}

	[Fact]
	public void Sliding_off_cancels_and_a_release_off_the_button_ends_nothing() {
		StartGame();
		UI_Accel_A_script accel = Find<UI_Accel_A_script>("UI_Accel_A");
		// Sliding off the button releases it just as lifting would: brake 10.
		Play("Began 880 100", "Moved 480 450");
		AssertTorque(0, 10);
		Play("Began 880 100", "Stationary 480 450");
		AssertTorque(0, 10);
		Play("Ended 480 450");
		// Lifting away from the button plays no release sound, so the clip is still Accel_sound.
		Assert.Same(accel.Accel_sound, accel.audio.clip);
		Play("Began 760 100", "Moved 480 450");
		AssertTorque(0, 5);
		Assert.False(Player_Ctrl.isAccel_B);
	}

	[Fact]
	public void Pause_buttons_take_no_press_while_closed_or_opening() {
		StartGame();
		// While the pause box is closed, a tap on the Resume spot reaches only UI_null.
		Play("Began 480 360", "Ended 480 360");
		Assert.Equal("UI_null", Find<Touch_manager_script>("Touch_manager").Hit_name[0].name);
		// Resume and Restart tapped while the box is still opening are ignored: the banner stays,
		// nothing reloads, and after the wait the box takes touches.
		Play("Began 900 500", "Ended 900 500", "Began 480 360", "Ended 480 360", "Began 480 270", "Ended 480 270", "20");
		Assert.True(Title_script.bannerView.IsShown);
		Assert.Equal(Scenes.Game, Application.loadedLevelName);
		Assert.True(Takes("Resume_button"));
	}

	[Fact]
	public void Drive_torque_is_cut_beyond_the_rpm_limits() {
		StartGame();
		// Accelerator A loses its torque at 151 and -101 rpm but keeps 20 at 140; B loses it at 51
		// and -51 but keeps 5 at 40.
		foreach ((string button, float rpm, float torque) in new[] {
			("Began 880 100", 151f, 0f), ("Began 880 100", -101f, 0f), ("Began 880 100", 140f, 20f),
			("Began 760 100", 51f, 0f), ("Began 760 100", -51f, 0f), ("Began 760 100", 40f, 5f) }) {
			// rpm is reset so each press begins under the limit; the next line has no touches and
			// lifts the finger without an Ended, so brake stays 0 and only the rpm check changes
			// the motor torque.
			RearLeft.rpm = 0;
			Play(button);
			RearLeft.rpm = rpm;
			Play("1");
			AssertTorque(torque, 0);
		}
	}

	[Fact]
	public void Steering_is_clamped_at_7_units() {
		StartGame();
		Play("Began 250 150");
		Play(Circle);
		Play(Circle);
		// 7 units at 9 degrees make 63 at the wheels; 7 × 120 = 840 degrees on the handle wraps to
		// 120.
		Assert.Equal(63f, RearLeft.steerAngle, 3);
		Assert.Equal(120f, GameObject.Find("Actor_Handle").transform.localEulerAngles.z, 1);
		// The 30 frames after release give the steering time to ease back before the reverse turn.
		Play("Ended 250 150", "30", "Began 250 150");
		// The other way round: the same points backwards.
		for (int turn = 0; turn < 2; turn++) {
			// i runs from 8 down to -1: the circle's points in reverse, ending on (250, 150),
			// where the finger began.
			for (int i = Circle.Length - 2; i >= -1; i--) {
				Play(i < 0 ? "Moved 250 150" : Circle[i]);
			}
		}
		Assert.Equal(-63f, RearLeft.steerAngle, 3);
	}

	[Fact]
	public void Fork_triggers_block_their_direction_until_the_fork_leaves() {
		StartGame();
		Transform fork = GameObject.Find("Fork").transform;
		Collider forkCollider = fork.GetComponent<Collider>();
		GameObject up = GameObject.Find("UP_Trigger"), down = GameObject.Find("DOWN_Trigger");
		// A tap on a fork button moves the fork one fixed step, where it may.
		float Tap(string button) {
			Play("Began " + button, "Ended " + button);
			return fork.position.y;
		}
		// A collider other than the fork's entering the up trigger does not block the fork.
		up.SendMessage("OnTriggerEnter", Find<Collider>("Wheel_FL"));
		Assert.Equal(0.207f, Tap("640 360"), 3);
		up.SendMessage("OnTriggerEnter", forkCollider);
		Assert.Equal(0.207f, Tap("640 360"), 3);
		Assert.Equal(0.200f, Tap("640 260"), 3);
		up.SendMessage("OnTriggerExit", forkCollider);
		down.SendMessage("OnTriggerEnter", forkCollider);
		Assert.Equal(0.200f, Tap("640 260"), 3);
		Assert.Equal(0.207f, Tap("640 360"), 3);
		down.SendMessage("OnTriggerExit", forkCollider);
		Assert.Equal(0.200f, Tap("640 260"), 3);
	}

	[Fact]
	public void Props_are_silent_for_2_s_and_keep_their_volume_in_contact() {
		StartGame();
		GameObject box = GameObject.Find("Box");
		// 35 frames after StartGame's 60 put the clock at 1.9 s, still within the silent 2 s.
		Play("35");
		box.SendMessage("OnCollisionEnter");
		Assert.False(box.audio.isPlaying);
		box.GetComponent<Rigidbody>().velocity = new Vector3(0, 10, 0);
		// At 2.1 s the box is still in contact from the earlier enter, and its volume stays 0
		// despite a speed of 10.
		Play("10");
		Assert.Equal(0f, box.audio.volume);
		box.SendMessage("OnCollisionEnter");
		Assert.True(box.audio.isPlaying);
		box.SendMessage("OnCollisionExit");
		// After the exit, one frame sets the volume from the speed: 10 times the box's 0.1 gives
		// 1.
		Play("1");
		Assert.Equal(1f, box.audio.volume, 3);
	}
}
