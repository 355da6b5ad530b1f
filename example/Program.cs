using System;
using UnityEngine;

// The start: builds and registers both scenes, loads the title and runs the frames that standard
// input asks for, with one status line after each input line, until Application.Quit or the end
// of input.
Scenes.Register();
Engine.Load("Title");
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) {
	if (Scenes.Play(line)) {
		Console.WriteLine(Status());
	}
}
if (Engine.quit) {
	Console.WriteLine("Application.Quit: the game has ended.");
}

static string Status() {
	string status = "[" + Time.time.ToString("F2") + " s, " + Application.loadedLevelName + "] banner " + (Title_script.bannerView.IsShown ? "shown" : "hidden");
	GameObject wheel = GameObject.Find("Wheel_BL");
	if (wheel == null) {
		return status;
	}
	WheelCollider rear = wheel.GetComponent<WheelCollider>();
	return status + ", Drive_Axis " + Touch_manager_script.Drive_Axis + ", steer " + rear.steerAngle.ToString("F1")
		+ ", motor " + rear.motorTorque + ", brake " + rear.brakeTorque
		+ ", fork " + GameObject.Find("Fork").transform.position.y.ToString("F3")
		+ ", pause box " + Taking("Resume_button") + ", question box " + Taking("Yes_button");
}

static string Taking(string button) {
	return GameObject.Find(button).GetComponent<Collider2D>().enabled ? "takes touches" : "closed";
}
