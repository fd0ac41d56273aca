using UnityEngine;

[System.Serializable]
public class destroyer3 : MonoBehaviour {

	public destroyer3() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		// The object is visible only while SelectedCar is 3. Otherwise scale 0 hides it every
		// frame.
		if (dificulta.SelectedCar != 3) {
			base.transform.localScale = new Vector3((float)0, (float)0, (float)0);
		}
		else {
			base.transform.localScale = new Vector3(3.700000E-001f, 3.500000E-001f, 3.600000E-001f);
		}
	}
	
	public virtual void Main() {
	}
}
