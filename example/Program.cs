/*
 * Drives the ball game from text commands. Each input line goes to Host.Run, which sets input,
 * platform, screen or ball state on the UnityEngine statics, calls the game objects' event
 * methods, and returns a one-line status that is printed. The Host constructor wires both objects
 * to fresh engine objects and calls Start once, before any command runs. The loop ends at end of
 * input or once a command has made the game call Application.Quit.
 */
using System;
using System.Reflection;
using UnityEngine;

Host host = new Host();
string line;
// Run clears Application.asked first, so this check sees only what the line just printed asked
// for.
while (!Application.asked.Contains("quit") && (line = Console.ReadLine()) != null)
{
	Console.WriteLine(host.Run(line));
}

public class Host
{
	public futboltopu top = new futboltopu();
	public quitbutton quit = new quitbutton();
	string[] word;

	public Host()
	{
		Input.keys.Clear();
		Input.mousePosition = Input.acceleration = default;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Screen.width = 800;
		Screen.height = 600;
		GUI.skin = new GUISkin();
		top.transform.position = new Vector3(20, 3.13f, 20);
		top.topfutboll = top.transform;
		top.kameratakip = new Transform();
		top.gosterge = new Transform();
		top.cam1 = new Camera();
		top.cam2 = new Camera();
		// Every public AudioClip field gets a clip named after it, so PlayOneShot records that
		// field name in Application.asked and it shows in the status.
		foreach (FieldInfo field in typeof(futboltopu).GetFields())
		{
			if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(top, new AudioClip { name = field.Name });
			}
		}
		quit.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
		quit.mesaj = new GUIText();
		top.Start();
	}

	float Number(int index)
	{
		return float.Parse(word[index]);
	}

	Vector2 Point()
	{
		return new Vector2(Number(1), Number(2));
	}

	public string Run(string line)
	{
		// A missing argument throws IndexOutOfRangeException, while an unknown command changes
		// nothing but still returns a status.
		word = line.Split(' ');
		Application.asked.Clear();
		switch (word[0])
		{
			case "frame":
				for (int n = 0; n < Number(1); n++)
				{
					top.Update();
					quit.Update();
					top.OnGUI();
				}
				break;
			case "shoot":
				top.OnMouseDown();
				break;
			case "mouse":
				Input.mousePosition = new Vector3(Number(1), 0, 0);
				break;
			case "tilt":
				Input.acceleration = new Vector3(Number(1), 0, 0);
				break;
			case "key":
				Input.keys.Add(Enum.Parse<KeyCode>(word[1]));
				break;
			case "android":
				Application.platform = RuntimePlatform.Android;
				break;
			case "screen":
				Screen.width = (int)Number(1);
				Screen.height = (int)Number(2);
				break;
			case "move":
				top.transform.position = new Vector3(Number(1), Number(2), Number(3));
				break;
			case "trigger":
				top.OnTriggerEnter(new Collider { gameObject = new GameObject { name = word[1] } });
				break;
			case "collide":
				top.OnCollisionEnter(new Collision { gameObject = new GameObject { name = word[1] } });
				break;
			case "tap":
				// GUI.Button sees this tap only during this one OnGUI call.
				GUI.tap = Point();
				top.OnGUI();
				GUI.tap = null;
				break;
			case "touch":
				Input.touches = [new Touch(Point())];
				quit.Update();
				Input.touches = [];
				break;
		}
		return $"{top.mesaj} | force {top.rigidbody.velocity} | rig {top.kameratakip.position} | gosterge {top.gosterge.position.y:0.##} | font {GUI.skin.label.fontSize} | {quit.mesaj.text} | {string.Join(" ", Application.asked)}";
	}
}
