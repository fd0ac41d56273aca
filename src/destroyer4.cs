/*
 * Each frame, sets this object's scale to 120 when dificulta.SelectedCar is 5, else to zero, which
 * hides it.
 */
using UnityEngine;

[System.Serializable]
public class destroyer4 : MonoBehaviour {

	public destroyer4() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (dificulta.SelectedCar != 5) {
			base.transform.localScale = Vector3.zero;
		}
		else {
			base.transform.localScale = new Vector3(120, 120, 120);
		}
	}
	
	public virtual void Main() {
	}
}
