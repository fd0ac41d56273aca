using UnityEngine;

[System.Serializable]
public class destroyer7 : MonoBehaviour {

	public destroyer7() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		// The object is visible only while SelectedCar is 7, at 0.372. Otherwise scale 0 hides it.
		if (dificulta.SelectedCar != 7) {
			base.transform.localScale = new Vector3((float)0, (float)0, (float)0);
		}
		else {
			base.transform.localScale = new Vector3(3.720000E-001f, 3.720000E-001f, 3.720000E-001f);
		}
	}
	
	public virtual void Main() {
	}
}
