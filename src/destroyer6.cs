using UnityEngine;

[System.Serializable]
public class destroyer6 : MonoBehaviour {

	public destroyer6() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		// The object is visible only while SelectedCar is 6, at 0.35. Otherwise scale 0 hides it.
		if (dificulta.SelectedCar != 6) {
			base.transform.localScale = new Vector3((float)0, (float)0, (float)0);
		}
		else {
			base.transform.localScale = new Vector3(3.500000E-001f, 3.500000E-001f, 3.500000E-001f);
		}
	}
	
	public virtual void Main() {
	}
}
