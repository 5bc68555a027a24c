using System;
using UnityEngine;

[Serializable]
public class quitbutton : MonoBehaviour
{
	public GUIText mesaj;

	public virtual void Update()
	{
		Touch[] touches = Input.touches;
		for (int i = 0; i < touches.Length; i++)
		{
			Touch touch = touches[i];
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
