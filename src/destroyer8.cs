/*
 * Each frame, sets this object's scale to 0.012 when dificulta.SelectedCar is 8, else to zero,
 * which hides it.
 */
using UnityEngine;

[System.Serializable]
public class destroyer8 : MonoBehaviour {

	public destroyer8() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (dificulta.SelectedCar != 8) {
			base.transform.localScale = Vector3.zero;
		}
		else {
			base.transform.localScale = new Vector3(0.012f, 0.012f, 0.012f);
		}
	}
	
	public virtual void Main() {
	}
}
