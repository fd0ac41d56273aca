/*
 * Ends the game when this object falls below y = -2: Update sets Time.timeScale to 0 and OnGUI
 * keeps drawing the loss label.
 */
using System;
using UnityEngine;

[System.Serializable]
public class muerte : MonoBehaviour
{
 public virtual  void  Start ()
    {
	}
 public virtual  void  Update ()
    {
        if (transform.position.y < -2)
        Time.timeScale = 0;
	}
    
    
    public virtual  void  OnGUI ()
{
      
      
        if (transform.position.y < -2)
      {
      
         GUI.backgroundColor = Color.clear;
         
         GUI.color = Color.yellow;
        GUI.Label (new Rect (200, 155, 200, 100), "HAS PERDIDO", GUI.skin.button);
       

        }
        }
}
