/*
 * Ends a smoke effect after a delay: Start schedules KillObject timeOut seconds later, 0.5 s by
 * default.
 */
using UnityEngine;

[System.Serializable]
public class Smoke : MonoBehaviour {

	public float timeOut;
	
	public Smoke() {
		this.timeOut = 0.5f;
	}
	
	public virtual void Start() {
		base.Invoke("KillObject", this.timeOut);
	}
	
	public virtual void KillObject() {
		ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
		if (emitter != null) {
			emitter.emit = false;
		}
		ParticleAnimator animator = (ParticleAnimator)this.GetComponentInChildren(typeof(ParticleAnimator));
		if (animator != null) {
			// With emission off, the object is destroyed once its remaining particles die out.
			animator.autodestruct = true;
		}
	}
	
	public virtual void Main() {
	}
}
