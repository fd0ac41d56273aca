/*
 * Freezes the game when a Player-tagged collider enters this trigger, then keeps drawing a yellow
 * message.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class aguadestroy : MonoBehaviour {

	private int hit;
	
	public aguadestroy() {
	}
	
	public virtual void Start() {
		this.hit = 0;
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			this.hit = 1;
			// A timeScale of 0 halts scaled game time for every object, not just this one.
			Time.timeScale = 0;
		}
	}
	
	public virtual void Update() {
	}
	
	public virtual IEnumerator WaitAndPrint(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		Time.timeScale = 0;
	}
	
	public virtual void OnGUI() {
		// Nothing in this class sets hit back to 0 after entry, so the label stays up.
		if (this.hit == 1) {
			GUI.backgroundColor = Color.clear;
			GUI.color = Color.yellow;
			GUI.Label(new Rect(200, 255, 200, 100), "TE HAS ATASCADO", GUI.skin.button);
		}
	}
	
	public virtual void Main() {
	}
}
