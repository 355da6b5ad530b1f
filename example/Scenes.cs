using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's part: both scenes built in code, with every script on its object and its public
/// fields set as the editor would, and the frames run with touches written as text.
/// Screen points are world points: x right, y up, 960 by 540; the nearer box (lower z) takes a
/// touch.
/// </summary>
public static class Scenes {
	public const string Game = "ForkLift_Simulator_Game";

	/// <summary>
	/// The ids of the fingers that the last line left down, in its order.
	/// </summary>
	static List<int> fingers = new List<int>();

	public static void Register() {
		Engine.Register("Title", BuildTitle);
		Engine.Register(Game, BuildGame);
	}

	/// <summary>
	/// One input line: an optional frame count (default 1), then touches as "Phase x y"; "#"
	/// starts a comment. The touches are all the fingers down, held for every frame of the line. A
	/// line with nothing but a comment runs no frame and returns false.
	/// </summary>
	public static bool Play(string line) {
		string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return false;
		}
		int frames = 1, i = 0;
		if (int.TryParse(words[0], out int count)) {
			frames = count;
			i = 1;
		}
		// As in Unity, a finger keeps its id while it is down: a line's touches other than Began are
		// the last line's fingers in turn, and a new touch takes the lowest id that is free.
		List<int> held = fingers, taken = new List<int>();
		fingers = new List<int>();
		int next = 0;
		List<Touch> touches = new List<Touch>();
		for (; i + 2 < words.Length; i += 3) {
			TouchPhase phase = Enum.Parse<TouchPhase>(words[i]);
			int id = 0;
			if (phase != TouchPhase.Began && next < held.Count) {
				id = held[next++];
			} else {
				while (held.Contains(id) || taken.Contains(id)) {
					id++;
				}
			}
			taken.Add(id);
			if (phase != TouchPhase.Ended) {
				fingers.Add(id);
			}
			touches.Add(new Touch {
				fingerId = id,
				phase = phase,
				position = new Vector3(float.Parse(words[i + 1], CultureInfo.InvariantCulture), float.Parse(words[i + 2], CultureInfo.InvariantCulture), 0f)
			});
		}
		for (int f = 0; f < frames && !Engine.quit; f++) {
			Engine.Frame(touches.ToArray());
		}
		return true;
	}

	static void BuildTitle() {
		GameObject prompt = Make("Tap_prompt", 480, 120, 0);
		prompt.AddComponent<SpriteRenderer>();
		GameObject black = Make("Title_black_screen", 480, 270, 0);
		black.AddComponent<SpriteRenderer>();
		Clips(black, 1f, "Title_Black_screen_ani_A>Zero_alpha", "Title_Black_screen_ani_B>Full_alpha");
		black.AddComponent<Title_black_screen_script>();
		GameObject title = Make("Title", 0, 0, 0);
		title.AddComponent<AudioSource>();
		Title_script script = title.AddComponent<Title_script>();
		script.asdf = prompt;
		script.Black_screen = black;
	}

	static void BuildGame() {
		// The forklift, its wheels and fork, and the camera rig that follows it.
		GameObject forklift = Make("Forklift", 0, 0, 0);
		forklift.AddComponent<Rigidbody>();
		forklift.AddComponent<AudioSource>();
		WheelCollider fl = Make("Wheel_FL", -0.5f, 0, 0.8f).AddComponent<WheelCollider>();
		WheelCollider fr = Make("Wheel_FR", 0.5f, 0, 0.8f).AddComponent<WheelCollider>();
		WheelCollider bl = Make("Wheel_BL", -0.5f, 0, -0.8f).AddComponent<WheelCollider>();
		WheelCollider br = Make("Wheel_BR", 0.5f, 0, -0.8f).AddComponent<WheelCollider>();
		GameObject fork = Make("Fork", 0, 0.2f, 1.2f);
		fork.tag = "Player";
		fork.AddComponent<Collider>();
		fork.AddComponent<Fork_ctrl>();
		Player_Ctrl player = forklift.AddComponent<Player_Ctrl>();
		player.Wheel_FL = fl;
		player.Wheel_FR = fr;
		player.Wheel_BL = bl;
		player.Wheel_BR = br;
		player.Fork = fork;
		player.Wheel_FL_TR = Make("Wheel_FL_mesh", -0.5f, 0, 0.8f).transform;
		player.Wheel_FR_TR = Make("Wheel_FR_mesh", 0.5f, 0, 0.8f).transform;
		player.Wheel_BL_TR = Make("Wheel_BL_mesh", -0.5f, 0, -0.8f).transform;
		player.Wheel_BR_TR = Make("Wheel_BR_mesh", 0.5f, 0, -0.8f).transform;
		player.Wheel_B_Group = Make("Wheel_B_Group", 0, 0, -0.8f).transform;
		Camera_ctrl follow = forklift.AddComponent<Camera_ctrl>();
		follow.MainCamera = Make("Main_Camera", 0, 2, -5).transform;
		follow.Look_at_point = Make("Look_at_point", 0, 1, 2).transform;
		follow.Cam_pivot_boxA = Make("Cam_pivot_boxA", 0, 0, 0).transform;
		follow.Cam_pivot_boxB = Make("Cam_pivot_boxB", 0, 0, 0).transform;
		follow.pivotValue_A = 5f;
		follow.pivotValue_B = 1f;
		follow.pivotValue_C = 2f;
		GameObject ceiling = Make("Fork_Ceiling", 0, 2.2f, 1.2f);
		ceiling.AddComponent<AudioSource>();
		Make("UP_Trigger", 0, 2, 1.2f).AddComponent<UP_Trigger_ctrl>().Fork = fork;
		Make("DOWN_Trigger", 0, 0, 1.2f).AddComponent<DOWN_Trigger_ctrl>().Fork = fork;

		Prop<Props_box_script>("Box", 3);
		Prop<Props_drum_script>("Drum", 5);
		Prop<Props_hugebox_script>("Hugebox", 7);
		Prop<Props_pallet_script>("Pallet", 9);
		GameObject props = Make("Props_manager", 0, 0, 12);
		props.AddComponent<Rigidbody>();
		props.AddComponent<Props_manager>();

		// The touch screen: the background, then the buttons in front of it.
		Camera uiCamera = Make("UI_camera", 0, 0, 0).AddComponent<Camera>();
		Touch_manager_script touch = Make("Touch_manager", 0, 0, 0).AddComponent<Touch_manager_script>();
		touch.UI_camera = uiCamera;
		touch.Hit_name = new GameObject[5];
		Button("UI_null", 480, 270, 100, 960, 540).AddComponent<UI_null_script>();

		UI_Accel_A_script accelA = Button("UI_Accel_A", 880, 100, 10, 120, 120, 0.2f, "Accel_A_ani_A", "Accel_A_ani_B").AddComponent<UI_Accel_A_script>();
		accelA.Wheel_FL = fl;
		accelA.Wheel_FR = fr;
		accelA.Wheel_BL = bl;
		accelA.Wheel_BR = br;
		accelA.Touch_out_sound_A = new AudioClip();
		accelA.Accel_sound = new AudioClip();
		UI_Accel_B_script accelB = Button("UI_Accel_B", 760, 100, 10, 100, 100, 0.2f, "Accel_B_ani_A", "Accel_B_ani_B").AddComponent<UI_Accel_B_script>();
		accelB.Wheel_FL = fl;
		accelB.Wheel_FR = fr;
		accelB.Wheel_BL = bl;
		accelB.Wheel_BR = br;
		accelB.Touch_out_sound_A = new AudioClip();
		accelB.Accel_sound = new AudioClip();
		UI_Brake_script brake = Button("UI_Brake", 640, 100, 10, 100, 100, 0.2f, "Accel_A_ani_A", "Accel_A_ani_B").AddComponent<UI_Brake_script>();
		brake.Wheel_FL = fl;
		brake.Wheel_FR = fr;
		brake.Wheel_BL = bl;
		brake.Wheel_BR = br;
		brake.Touch_out_sound_A = new AudioClip();
		brake.Accel_sound = new AudioClip();

		string[] gearClips = { "D_button_ani_A", "D_button_ani_B", "D_button_ani_C", "D_button_ani_D", "D_button_ani_E" };
		GameObject dButton = Button("UI_D_button", 880, 260, 10, 80, 80, 0.2f, gearClips);
		GameObject rButton = Button("UI_R_button", 880, 360, 10, 80, 80, 0.2f, gearClips);
		dButton.AddComponent<UI_D_button_script>().R_Button = rButton;
		rButton.AddComponent<UI_R_button_script>().D_Button = dButton;

		UI_Fork_up_script forkUp = Button("UI_Fork_up", 640, 360, 10, 80, 80, 0.2f, "Accel_B_ani_A", "Accel_B_ani_B").AddComponent<UI_Fork_up_script>();
		forkUp.Fork = fork.transform;
		forkUp.Fork_Ceiling = ceiling;
		UI_Fork_down_script forkDown = Button("UI_Fork_down", 640, 260, 10, 80, 80, 0.2f, "Accel_B_ani_A", "Accel_B_ani_B").AddComponent<UI_Fork_down_script>();
		forkDown.Fork = fork.transform;
		forkDown.Fork_Ceiling = ceiling;

		UI_Handle_script handle = Button("UI_handle_touch_area", 150, 150, 10, 240, 240).AddComponent<UI_Handle_script>();
		handle.Actor_Handle = Make("Actor_Handle", 150, 150, 12).transform;
		handle.Center_Cube = Make("Center_Cube", 150, 150, 13).transform;
		handle.Out_Cube = Make("Out_Cube", 150, 150, 13).transform;
		handle.Test_Cube = Make("Test_Cube", 150, 150, 13).transform;
		handle.BL = bl;
		handle.BR = br;

		// The pause box and the question box, in front of the dim screen, which is in front of the
		// game's buttons.
		GameObject pauseBox = Make("Pause_box", 480, 270, 3);
		pauseBox.AddComponent<SpriteRenderer>();
		Clips(pauseBox, 0.3f, "Pause_box_scale_ani_A>Box_open_complete", "Pause_box_scale_ani_B>Box_close_complete");
		UI_Pause_box_script pause = pauseBox.AddComponent<UI_Pause_box_script>();
		string[] pauseClips = { "Quit_button_alpha_ani_A", "Quit_button_alpha_ani_B>Box_close_complete", "Quit_button_scale_ani_A", "Quit_button_scale_ani_B>Touch_end_do_someting" };
		pause.Resume_button = Button("Resume_button", 480, 360, 2, 200, 60, 0.3f, pauseClips);
		pause.Restart_button = Button("Restart_button", 480, 270, 2, 200, 60, 0.3f, pauseClips);
		pause.Quit_button = Button("Quit_button", 480, 180, 2, 200, 60, 0.3f, pauseClips);
		pause.Black_screen = Button("Black_screen", 480, 270, 5, 960, 540, 0.3f, "Black_screen_alpha_ani_A", "Black_screen_alpha_ani_B");
		pause.Resume_button.AddComponent<Resume_button_script>().Pause_box = pauseBox;
		pause.Restart_button.AddComponent<Restart_button_script>();
		pause.Black_screen.AddComponent<Black_screen_script>();

		GameObject questionBox = Make("Question_box", 480, 240, 1);
		questionBox.AddComponent<SpriteRenderer>();
		Clips(questionBox, 0.3f, "Question_box_ani_A>Box_open_complete", "Question_box_ani_B>Box_close_complete");
		pause.Quit_button.AddComponent<Quit_button_script>().Question_box = questionBox;
		UI_question_box_script question = questionBox.AddComponent<UI_question_box_script>();
		string[] answerClips = { "Yes_button_scale_ani_A", "Yes_button_scale_ani_B>Touch_end_do_something" };
		question.Yes_button = Button("Yes_button", 400, 200, 1, 120, 60, 0.3f, answerClips);
		question.No_button = Button("No_button", 560, 200, 1, 120, 60, 0.3f, answerClips);
		question.Question_ment = Make("Question_ment", 480, 300, 1);
		question.Question_ment.AddComponent<SpriteRenderer>();
		question.Resume_button = pause.Resume_button;
		question.Restart_button = pause.Restart_button;
		question.Quit_button = pause.Quit_button;
		question.Yes_button.AddComponent<Yes_button_script>();
		question.No_button.AddComponent<No_button_script>().Question_box = questionBox;

		UI_Pause_button_script pauseButton = Button("UI_Pause_button", 900, 500, 10, 80, 60, 0.2f, "Accel_B_ani_A", "Accel_B_ani_B").AddComponent<UI_Pause_button_script>();
		pauseButton.Pause_box = pauseBox;
		pauseButton.Wheel_FL = fl;
		pauseButton.Wheel_FR = fr;
		pauseButton.Wheel_BL = bl;
		pauseButton.Wheel_BR = br;

		GameObject zet = Make("Zet_black_screen", 480, 270, 0);
		zet.AddComponent<SpriteRenderer>();
		Clips(zet, 1f, "Zet_black_screen_ani_A>Alpha");
		zet.AddComponent<Zet_black_screen_script>();
	}

	static GameObject Make(string name, float x, float y, float z) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// Registers clips of one length, each written "name" or "name>end event".
	/// </summary>
	static void Clips(GameObject o, float length, params string[] clips) {
		Animation animation = o.AddComponent<Animation>();
		foreach (string clip in clips) {
			string[] parts = clip.Split('>');
			animation.AddClip(parts[0], length, parts.Length > 1 ? parts[1] : null);
		}
	}

	/// <summary>
	/// A touch target: a box of w by h around (x, y), a sprite, a sound and its clips.
	/// </summary>
	static GameObject Button(string name, float x, float y, float z, float w, float h, float length = 0f, params string[] clips) {
		GameObject o = Make(name, x, y, z);
		o.AddComponent<BoxCollider2D>().size = new Vector3(w, h, 0f);
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<AudioSource>();
		Clips(o, length, clips);
		return o;
	}

	static void Prop<T>(string name, float x) where T : Component, new() {
		GameObject o = Make(name, x, 0, 5);
		o.AddComponent<Rigidbody>();
		o.AddComponent<AudioSource>();
		o.AddComponent<T>();
	}
}
