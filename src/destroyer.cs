/*
 * Each frame, sets this object's scale to 140 when dificulta.SelectedCar is 0, else to zero, which
 * hides it.
 */
using UnityEngine;

[System.Serializable]
public class destroyer : MonoBehaviour {

	public destroyer() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (dificulta.SelectedCar != 0) {
			base.transform.localScale = Vector3.zero;
		}
		else {
			base.transform.localScale = new Vector3(140, 140, 140);
		}
	}
	
	public virtual void Main() {
	}
}
