using UnityEngine;

[System.Serializable]
public class destroyer1 : MonoBehaviour {

	public destroyer1() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		// The object is visible only while SelectedCar is 1. Otherwise scale 0 hides it every
		// frame.
		if (dificulta.SelectedCar != 1) {
			base.transform.localScale = new Vector3((float)0, (float)0, (float)0);
		}
		else {
			base.transform.localScale = new Vector3(1.200000E+000f, 1.100000E+000f, 1.100000E+000f);
		}
	}
	
	public virtual void Main() {
	}
}
