/*
 * Each frame, shows this object at scale 120 only when dificulta.SelectedCar is 3 to 5, else
 * shrinks it to zero.
 */
using UnityEngine;

[System.Serializable]
public class destroyenemimedio : MonoBehaviour {

	public destroyenemimedio() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		// Negative values match no branch and leave the scale unchanged.
		if (dificulta.SelectedCar >= 0 && dificulta.SelectedCar < 3) {
			base.transform.localScale = Vector3.zero;
		}
		if (dificulta.SelectedCar >= 3 && dificulta.SelectedCar < 6) {
			base.transform.localScale = new Vector3(120, 120, 120);
		}
		if (dificulta.SelectedCar >= 6) {
			base.transform.localScale = Vector3.zero;
		}
	}
	
	public virtual void Main() {
	}
}
