/*
 * Each frame, sets this object's scale to 100 when dificulta.SelectedCar is 4, else to zero, which
 * hides it.
 */
using UnityEngine;

[System.Serializable]
public class destroyer5 : MonoBehaviour {

	public destroyer5() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (dificulta.SelectedCar != 4) {
			base.transform.localScale = Vector3.zero;
		}
		else {
			base.transform.localScale = new Vector3(100, 100, 100);
		}
	}
	
	public virtual void Main() {
	}
}
