/*
 * Each frame, sets the static enemy level from dificulta.SelectedCar: 0.9 for cars 0–2, 1 for cars
 * 3–5 and 1.05 for cars 6 and up.
 */
using System;
using UnityEngine;

[Serializable]
public class enemigo : MonoBehaviour
{
	[NonSerialized]
	public static float nivenemigo;

	public virtual void  Start()
	{}

	public virtual void  Update()
	{
		if (dificulta.SelectedCar >= 0 && dificulta.SelectedCar < 3)
			nivenemigo = 0.9F;
		if (dificulta.SelectedCar >= 3 && dificulta.SelectedCar < 6)
			nivenemigo = 1F;
		if (dificulta.SelectedCar >= 6 )
			nivenemigo = 1.05F;
	}

}
