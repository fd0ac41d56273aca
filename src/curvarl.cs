/*
 * Shows an image after a Player-tagged collider enters this trigger: entry sets tipo to 1,
 * WaitAndPrint resets it to 0 two seconds later, and OnGUI draws only while it is 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class curvarl : MonoBehaviour {

	public Texture Image;
	
	private int tipo;
	
	public curvarl() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			this.tipo = 1;
			// Each entry restarts the 2 s timer, so the image shows until 2 s after the last entry.
			this.StopAllCoroutines();
			this.StartCoroutine(this.WaitAndPrint(2));
		}
	}
	
	public virtual IEnumerator WaitAndPrint(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		this.tipo = 0;
	}
	
	public virtual void OnGUI() {
		// The clear background hides the button box, and the black color tints the image.
		GUI.backgroundColor = Color.clear;
		GUI.color = Color.black;
		if (this.tipo == 1) {
			GUI.Label(new Rect(225, 155, 200, 100), this.Image, GUI.skin.button);
		}
	}
	
	public virtual void Main() {
	}
}
