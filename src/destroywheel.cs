/*
 * Each frame, keeps this object at unit scale unless dificulta.SelectedCar is 2, when it shrinks
 * to zero.
 */
using UnityEngine;

[System.Serializable]
public class destroywheel : MonoBehaviour {

	public destroywheel() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (dificulta.SelectedCar != 2) {
			base.transform.localScale = new Vector3(1, 1, 1);
		}
		else {
			base.transform.localScale = Vector3.zero;
		}
	}
	
	public virtual void Main() {
	}
}
