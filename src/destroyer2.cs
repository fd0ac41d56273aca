/*
 * Each frame, sets this object's scale to 4 when dificulta.SelectedCar is 2, else to zero, which
 * hides it.
 */
using UnityEngine;

[System.Serializable]
public class destroyer2 : MonoBehaviour {

	public destroyer2() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (dificulta.SelectedCar != 2) {
			base.transform.localScale = Vector3.zero;
		}
		else {
			base.transform.localScale = new Vector3(4, 4, 4);
		}
	}
	
	public virtual void Main() {
	}
}
