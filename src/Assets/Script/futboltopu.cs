/*
 * Runs a single-shot kick. A marker bobs upward each frame. A click on the ball fires it with lift
 * scaled by the marker's height and switches to the chase camera. Collisions and named trigger
 * zones choose the result message and sound. A frame counter then ends the round and shows restart
 * and quit buttons. golmesaj keeps the first result and stops steering, and clikball blocks a
 * second shot until restart.
 */
using System;
using UnityEngine;

[Serializable]
public class futboltopu : MonoBehaviour
{
	public Transform kameratakip;
	public Transform topfutboll;
	public Transform gosterge;
	public Camera cam1;
	public Camera cam2;
	public string mesaj;
	public Texture yenidenoyna;
	public bool bittimi;
	public AudioClip sound;
	public AudioClip direk;
	public AudioClip alkis70;
	public AudioClip alkis80;
	public AudioClip alkis90;
	public AudioClip hehehe;
	/// <summary>
	/// Set to 1 by the shot and back to 0 only by the restart button, so each round allows one
	/// click.
	/// </summary>
	public int clikball;
	/// <summary>
	/// Stays 0 until a result is recorded; once it is 1, later result zones and mouse or tilt
	/// steering are ignored until restart.
	/// </summary>
	public int golmesaj;
	/// <summary>
	/// Counts frames while cam2 is active. Hitting the keeper or any trigger jumps it to 300, which
	/// leaves about 251 frames before the round ends once it passes 550.
	/// </summary>
	public float timer1;
	public float i;

	public futboltopu()
	{
		mesaj = ".";
	}

	public virtual void Start()
	{
		cam1.enabled = true;
		cam2.enabled = false;
		mesaj = "shooting is expected to..";
		golmesaj = 0;
	}

	public virtual void OnMouseDown()
	{
		if (clikball == 1)
		{
			return;
		}
		mesaj = "shot...";
		clikball = 1;
		cam2.enabled = true;
		cam1.enabled = false;
		// The upward force is the marker height times 500, so a marker at y 2 gives 1000, matching
		// the forward components.
		rigidbody.AddForce(new Vector3(1000, gosterge.position.y * 500, 1000), ForceMode.Force);
		audio.PlayOneShot(sound);
		audio.Play();
	}

	public virtual void Update()
	{
		Vector3 kamerapos = kameratakip.position;
		// Keeps the follow transform at a fixed offset behind, above and beside the ball on every
		// frame.
		kamerapos.z = topfutboll.position.z - 16;
		kamerapos.y = topfutboll.position.y + 7;
		kamerapos.x = topfutboll.position.x - 15;
		kameratakip.position = kamerapos;
		if (!cam1.enabled)
		{
			timer1 += 1;
		}
		if (timer1 > 550)
		{
			bittimi = true;
			rigidbody.useGravity = false;
			rigidbody.isKinematic = true;
			mesaj = "Restart..?";
			timer1 = 0;
		}
		// The marker climbs 0.1 per frame and wraps to 0 once it is above 4, giving roughly a
		// 40-frame cycle that sets the shot height.
		if (gosterge.position.y > 4)
		{
			Vector3 sifirpos = gosterge.position;
			sifirpos.y = 0;
			gosterge.position = sifirpos;
		}
		float yeniy = gosterge.position.y + 0.1f;
		gosterge.position = new Vector3(gosterge.position.x, yeniy, gosterge.position.z);
		// After the shot and before any result, the mouse's screen side nudges the ball: right of
		// x 500 pushes along x, and left of it pushes along z.
		if (!cam1.enabled && Input.mousePosition.x > 500 && golmesaj == 0)
		{
			rigidbody.AddForce(new Vector3(15, 0, 0), ForceMode.Force);
		}
		if (!cam1.enabled && Input.mousePosition.x < 500 && golmesaj == 0)
		{
			rigidbody.AddForce(new Vector3(0, 0, 15), ForceMode.Force);
		}
		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKey(KeyCode.Escape))
			{
				Application.Quit();
			}
			if (Input.GetKey(KeyCode.Menu))
			{
				Application.LoadLevel("menu");
			}
			// Equality can be reached because the counter rises in whole steps from 0 or from 300.
			if (timer1 == 400 && !cam1.enabled)
			{
				rigidbody.useGravity = false;
				rigidbody.isKinematic = true;
				mesaj = "Restart...?";
				bittimi = true;
			}
			// Tilt steering works like the mouse steering but with 40 instead of 15, so on Android
			// both can add force in the same frame.
			if (!cam1.enabled && Input.acceleration.x > 0.1f && golmesaj == 0)
			{
				rigidbody.AddForce(new Vector3(40, 0, 0), ForceMode.Force);
			}
			if (!cam1.enabled && Input.acceleration.x < -0.1f && golmesaj == 0)
			{
				rigidbody.AddForce(new Vector3(0, 0, 40), ForceMode.Force);
			}
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "eleman" && golmesaj == 0)
		{
			mesaj = "Goalkeeper.. ";
			Handheld.Vibrate();
			audio.PlayOneShot(direk);
			audio.Play();
			timer1 = 300;
			golmesaj = 1;
		}
	}

	public virtual void OnTriggerEnter(Collider myTrigger)
	{
		if ((myTrigger.gameObject.name == "90_1") && golmesaj == 0)
		{
			mesaj = "90 Gooooaaaallll";
			golmesaj = 1;
			audio.PlayOneShot(alkis90);
			audio.Play();
		}
		if ((myTrigger.gameObject.name == "80_1") && golmesaj == 0)
		{
			mesaj = "80 den gool";
			golmesaj = 1;
			audio.PlayOneShot(alkis80);
			audio.Play();
		}
		if ((myTrigger.gameObject.name == "70_1") && golmesaj == 0)
		{
			mesaj = "70 Gooaal";
			golmesaj = 1;
			audio.PlayOneShot(alkis70);
			audio.Play();
		}
		if ((myTrigger.gameObject.name == "0gol") && golmesaj == 0)
		{
			mesaj = "...... ;)";
			audio.PlayOneShot(hehehe);
			audio.Play();
			golmesaj = 1;
		}
		if ((myTrigger.gameObject.name == "0out") && golmesaj == 0)
		{
			mesaj = "Out...";
			audio.PlayOneShot(hehehe);
			audio.Play();
			golmesaj = 1;
		}
		// Unlike the other zones, this one applies even after a result has been recorded.
		if (myTrigger.gameObject.name == "Cubeses")
		{
			mesaj = "Goal post... :)";
			audio.PlayOneShot(direk);
			audio.Play();
			Handheld.Vibrate();
			golmesaj = 1;
		}
		// Runs for every trigger entered, whatever its name.
		timer1 = 300;
	}

	public virtual void OnGUI()
	{
		GUI.skin.label.normal.textColor = Color.white;
		// Font size steps with screen width: 480 gives 25, 600 gives 35 and 1080 gives 45.
		if (Screen.width <= 480)
		{
			GUI.skin.button.fontSize = 25;
			GUI.skin.label.fontSize = 25;
		}
		if (Screen.width > 480 && Screen.width <= 720)
		{
			GUI.skin.button.fontSize = 35;
			GUI.skin.label.fontSize = 35;
		}
		if (Screen.width > 720)
		{
			GUI.skin.button.fontSize = 45;
			GUI.skin.label.fontSize = 45;
		}
		if (bittimi)
		{
			if (GUI.Button(new Rect(20, Screen.height / 8 * 2, Screen.width - 40, Screen.height / 8 * 2), yenidenoyna))
			{
				// Restart moves the ball to a fixed position, turns physics back on and clears
				// every per-round flag so a new shot can be taken.
				transform.position = new Vector3(20, 3.13f, 20);
				timer1 = 0;
				cam1.enabled = true;
				cam2.enabled = false;
				rigidbody.useGravity = true;
				rigidbody.isKinematic = false;
				golmesaj = 0;
				clikball = 0;
				bittimi = false;
				mesaj = "shooting is expected to..";
			}
			if (GUI.Button(new Rect(20, Screen.height / 8 * 5, Screen.width - 40, Screen.height / 8), "Quit"))
			{
				Application.Quit();
			}
		}
		GUI.Label(new Rect(20, Screen.height / 8 * 7, Screen.width - 40, Screen.height - 50), mesaj);
	}

	public virtual void Main()
	{
	}
}
