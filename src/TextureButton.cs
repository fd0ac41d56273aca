/*
 * Shows a GUI texture button only once the shared game-over flag is set, swaps textures on hover,
 * and on release waits one second, hides itself and loads the named level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextureButton : MonoBehaviour {
	
public	    string levelToLoad;
public	    Texture2D normalTexture;
public	    Texture2D rollOverTexture;
	
public	    void Awake(){
	    // Clearing the shared flag here keeps the button hidden until something sets it again.
	    StaticVars.b_isGameOver = false;
		guiTexture.enabled = false;
	}
	
public	    void Update(){
		if (StaticVars.b_isGameOver) guiTexture.enabled = true;
	}

public	    void OnMouseEnter() {
		guiTexture.texture = rollOverTexture;
	}

public	    void OnMouseExit(){
		guiTexture.texture = normalTexture;
	}

public	    IEnumerator OnMouseUp() {
		yield return new WaitForSeconds(1f); 
		guiTexture.enabled = false;
		Application.LoadLevel (levelToLoad);
	}

}
