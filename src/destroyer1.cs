/*
 * Each frame, sets this object's scale to (1.2, 1.1, 1.1) when dificulta.SelectedCar is 1, else to
 * zero.
 */
using UnityEngine;

[System.Serializable]
public class destroyer1 : MonoBehaviour {

	public destroyer1() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (dificulta.SelectedCar != 1) {
			base.transform.localScale = Vector3.zero;
		}
		else {
			base.transform.localScale = new Vector3(1.2f, 1.1f, 1.1f);
		}
	}
	
	public virtual void Main() {
	}
}
