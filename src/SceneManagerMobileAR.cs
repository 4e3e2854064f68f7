/*
 * Checks every touch each frame and loads the weaponmenu scene when one lands on this object's
 * GUITexture.
 */
using UnityEngine;

public class SceneManagerMobileAR : MonoBehaviour {

	private int touchCount;

	void Update(){
		for(int i = 0; i < Input.touchCount; i++)
		{
			Touch myTouch = Input.GetTouch(i);
			if(this.GetComponent<GUITexture>().HitTest(myTouch.position))
			{
				touchCount++;
				Application.LoadLevel("weaponmenu");
			}

		}

	}



}
