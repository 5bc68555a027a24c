/*
 * Quits the app when any touch lands on this object's GUI texture, after showing an exit message.
 */
using System;
using UnityEngine;

[Serializable]
public class quitbutton : MonoBehaviour
{
	public GUIText mesaj;

	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			if (guiTexture.HitTest(touch.position))
			{
				mesaj.text = "Çıkış.";
				Application.Quit();
			}
		}
	}

	public virtual void Main()
	{
	}
}
