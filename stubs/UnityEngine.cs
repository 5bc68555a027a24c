// A plain stand-in of the Unity engine: it records what it is asked.
using System.Collections.Generic;

namespace UnityEngine;

public enum ForceMode
{
	Force
}

public enum KeyCode
{
	Escape, Menu
}

public enum RuntimePlatform
{
	LinuxPlayer, Android
}

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 operator +(Vector3 a, Vector3 b)
	{
		return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public override string ToString()
	{
		return $"({x:0.##}, {y:0.##}, {z:0.##})";
	}
}

public record struct Rect(float x, float y, float width, float height)
{
	public bool Contains(Vector2 point)
	{
		return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}
}

public record struct Color(float r, float g, float b)
{
	public static Color white = new Color(1, 1, 1);
}

public class Object
{
	public string name;
}

public class GameObject : Object
{
}

public class AudioClip : Object
{
}

public class Texture : Object
{
}

public class Transform
{
	public Vector3 position;
}

public class Camera
{
	public bool enabled;
}

public class Collider
{
	public GameObject gameObject;
}

public class Collision
{
	public GameObject gameObject;
}

public class GUIText
{
	public string text;
}

public class GUITexture
{
	public Rect pixelInset;

	public bool HitTest(Vector2 screenPosition)
	{
		return pixelInset.Contains(screenPosition);
	}
}

public class Rigidbody
{
	public Vector3 velocity;
	public bool useGravity = true, isKinematic;

	/// <summary>
	/// The mode is ignored and the force is added straight to velocity, unlike Unity, where
	/// ForceMode.Force is applied with the body's mass over the physics step.
	/// </summary>
	public void AddForce(Vector3 force, ForceMode mode)
	{
		velocity = velocity + force;
	}
}

public class AudioSource
{
	public void PlayOneShot(AudioClip clip)
	{
		Application.asked.Add(clip.name);
	}

	/// <summary>
	/// Empty here, whereas Unity starts playing the source's clip.
	/// </summary>
	public void Play()
	{
	}
}

public class MonoBehaviour
{
	public Transform transform = new Transform();
	public Rigidbody rigidbody = new Rigidbody();
	public AudioSource audio = new AudioSource();
	public GUITexture guiTexture = new GUITexture();
}

public record struct Touch(Vector2 position);

public static class Input
{
	public static Vector3 mousePosition, acceleration;
	public static Touch[] touches = [];
	public static List<KeyCode> keys = [];

	public static bool GetKey(KeyCode key)
	{
		return keys.Contains(key);
	}
}

public static class Application
{
	public static RuntimePlatform platform;
	public static List<string> asked = [];

	/// <summary>
	/// Only records "quit", unlike a Unity player, which closes.
	/// </summary>
	public static void Quit()
	{
		asked.Add("quit");
	}

	public static void LoadLevel(string name)
	{
		asked.Add("load " + name);
	}
}

public static class Handheld
{
	public static void Vibrate()
	{
		Application.asked.Add("vibrate");
	}
}

public static class Screen
{
	public static int width, height;
}

public class GUIStyleState
{
	public Color textColor;
}

public class GUIStyle
{
	public int fontSize;
	public GUIStyleState normal = new GUIStyleState();
}

public class GUISkin
{
	public GUIStyle label = new GUIStyle();
	public GUIStyle button = new GUIStyle();
}

public static class GUI
{
	public static GUISkin skin;
	public static Vector2? tap;
	public static (Rect, string) drawn;

	public static bool Button(Rect position, Texture image)
	{
		return Button(position, "");
	}

	public static bool Button(Rect position, string text)
	{
		return tap.HasValue && position.Contains(tap.Value);
	}

	public static void Label(Rect position, string text)
	{
		drawn = (position, text);
	}
}
