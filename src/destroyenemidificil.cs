/*
 * Each frame, shows this object at scale 0.012 only when dificulta.SelectedCar is 6 or more, else
 * shrinks it to zero.
 */
using UnityEngine;

[System.Serializable]
public class destroyenemidificil : MonoBehaviour {

	public destroyenemidificil() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		// Negative values match no branch and leave the scale unchanged.
		if (dificulta.SelectedCar >= 0 && dificulta.SelectedCar < 3) {
			base.transform.localScale = Vector3.zero;
		}
		if (dificulta.SelectedCar >= 3 && dificulta.SelectedCar < 6) {
			base.transform.localScale = Vector3.zero;
		}
		if (dificulta.SelectedCar >= 6) {
			base.transform.localScale = new Vector3(0.012f, 0.012f, 0.012f);
		}
	}
	
	public virtual void Main() {
	}
}
