/*
 * Sizes and places a GUITexture once in Awake: 30x30 pixels, with its inset origin at 91% of
 * screen width and 88% of height.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {
	
	public GUITexture t;
	
	void Awake()
	{
		int width = 30;
		int height = 30;

		float xPos = 0.91f * Screen.width;
		float yPos = 0.88f * Screen.height;

		// pixelInset is a struct returned by value, so each line builds a whole new Rect to change
		// one field.
		t.pixelInset = new Rect(t.pixelInset.x, t.pixelInset.y, width, t.pixelInset.height);
		t.pixelInset = new Rect(t.pixelInset.x, t.pixelInset.y, t.pixelInset.width, height);
		t.pixelInset = new Rect(xPos, t.pixelInset.y, t.pixelInset.width,  t.pixelInset.height);
		t.pixelInset = new Rect(t.pixelInset.x, yPos, t.pixelInset.width, t.pixelInset.height);
	}
}
