/*
 * Each frame, sets this object's scale to 0.35 when dificulta.SelectedCar is 6, else to zero,
 * which hides it.
 */
using UnityEngine;

[System.Serializable]
public class destroyer6 : MonoBehaviour {

	public destroyer6() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (dificulta.SelectedCar != 6) {
			base.transform.localScale = Vector3.zero;
		}
		else {
			base.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
		}
	}
	
	public virtual void Main() {
	}
}
