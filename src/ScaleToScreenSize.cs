using UnityEngine;
using System.Collections;

public class ScaleToScreenSize : MonoBehaviour {

	[Tooltip("Distance from the right of the screen")]
	public int xPosPercent;
	
	[Tooltip("Distance from the top of the screen")]
	public int yPosPercent;
	
	[Tooltip("Minimum texture width as a percentage of screen.width")]
	public float minWidthPercent;
	
	[Tooltip("Maximum texture width as a percentage of screen.width")]
	public float maxWidthPercent;

	//chached component of gameobject
	private GUITexture myGUITexture;

	//current texture size variables
	private float textureHeight;
	private float textureWidth;

	//current screen size variables
	private int screenHeight;
	private int screenWidth;
	private int screenAspectRatio;

	//current texture size with respect to aspect ratio variables
	private int textureAspectRatio;

	//scaled texture variables
	private int scaledHeight;
	private int scaledWidth;

	private bool orientationChanged = false;

	//Cache Required Components
	void Awake() {
		myGUITexture = (GUITexture)this.gameObject.GetComponent("GUITexture");
	}
		
	//Register Event to Call on OrientationChange.cs
	void Start () {
		OrientationChange.OnOrientationChange += rotationChangeCallback;
		scale();
	}

	void OnDestroy () {
		OrientationChange.OnOrientationChange -= rotationChangeCallback;
	}
	
	//On OnOrientationChange do scale() function
	void Update(){

		// The event only sets a flag, so rescaling runs from Update on the main thread, once per
		// orientation change.
		if(orientationChanged == true){
			StartCoroutine(delayedScale());
			orientationChanged=false;
		}
	}

	public void rotationChangeCallback(DeviceOrientation or){
		orientationChanged = true;
	}
	
	public void scale(){

		//get texture current props
		textureHeight = myGUITexture.texture.height;
		textureWidth = myGUITexture.texture.width;

		//get screen props
		screenHeight = Screen.height;
		screenWidth = Screen.width;

		//calculate texture aspect ratio
		float textureAspectRatio = textureWidth/textureHeight;
		
		// TO CHECK ARE ITEM SIZE RESIZE TO SCREEN SIZE PERCENT 
		float currentTextureWidthPercent = (textureWidth*100)/screenWidth;
		float currentTextureHeightPercent = (myGUITexture.pixelInset.height*100)/screenHeight;

		//IF CURRENT TEXTURE SIZE LOWER THEN NEEDED -> RESIZE
		if(currentTextureWidthPercent < minWidthPercent){
			// Widths below the minimum are raised to it and above the maximum lowered to it;
			// height follows the texture's own aspect. E.g. min 20% on a 1000 px wide screen with
			// a 200x100 texture gives 200x100, aspect 2.
			textureWidth = (minWidthPercent * screenWidth)/100;
			textureHeight = (textureWidth / textureAspectRatio);
		}
		if(currentTextureWidthPercent > maxWidthPercent){
			textureWidth = (maxWidthPercent * screenWidth)/100;
			textureHeight = (textureWidth / textureAspectRatio);
		}


		//calculate new texture desired position and scale
		float positionX = (xPosPercent * screenWidth)/100f;
		float positionY = (yPosPercent * screenHeight)/100f;
		
		//apply new position and size to texture
		myGUITexture.pixelInset = new Rect (positionX, positionY, textureWidth, textureHeight);
		
	}

	
	IEnumerator delayedScale () {
		// Waits 1.5 seconds before rescaling, so Screen.width and Screen.height have time to
		// report the rotated size.
		yield return new WaitForSeconds(1.5f);
		scale();
	}
	
	
}   
