/*
 * Reads the saved series number at Start, and in OnGUI waits for PlayerCar_Script.RaceResult to
 * reach 4, which the finish trigger sets after both checkpoints. It then draws the victoria
 * texture and two labels, and the siguiente button writes 2 into serie.txt and loads the menu2
 * scene.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Victory screen for one series: once the finish trigger sets RaceResult to 4, it shows the result and
/// saves progress.
/// </summary>
[System.Serializable]
public class loadserie1 : MonoBehaviour
{
 public Texture siguiente;
 public Texture victoria;
 public int SerieNumber;
 public static System.String inputa = (null);
 public virtual  void  Start ()=> ReadFil (Application.persistentDataPath+ "/Saving/serie.txt"); 
 public virtual  void  Update (){}
    
/// <summary>
/// Keeps only the first line of the file: parses it into SerieNumber and returns it, or returns
/// null when the file is empty.
/// </summary>
public virtual  string  ReadFil ( string   filepathIncludingFileName   )
                {
    
        StreamReader theReader =  File.OpenText (filepathIncludingFileName);
        string theLine = System.String.Empty;
        for (; ; ){
              theLine = theReader.ReadLine();
              if (theLine == null)
                     break ; 
                 SerieNumber = int.Parse(theLine);
                 Debug.Log("linea=" + theLine);
                 theReader.Close();
               return  theLine ;
        } 
        theReader.Close();
       
        return  null ;          
                    
      }
    
public virtual  void  OnGUI ()
{
          
         GUI.backgroundColor = Color.clear;
         

              GUI.Label (new Rect (360, 280, 100, 100), inputa);
       
       GUI.skin.button.fontSize = 24;
       
      GUI.color = Color.white;
       // RaceResult reaches 4 only after both checkpoints and the finish line were crossed in order.
       if (PlayerCar_Script.RaceResult == 4) {//serie
           GUI.DrawTexture (new Rect (330, 50, 270, 270), victoria);
          
           GUI.color = Color.black;
		
           GUI.Label (new Rect (80, 20, 400, 100), "Has ganado la serie Internacional", GUI.skin.button);
           GUI.Label (new Rect (360, 280, 100, 100), "Has ganado la serie Europea", GUI.skin.button);
           // GUI.Button returns true only in the frame the button is released, so saving and
           // loading happen once per click.
           if (GUI.Button (new Rect (360, 280, 100, 100), siguiente, GUI.skin.button)) {
		
               // File.WriteAllText replaces the whole file, so the next ReadFil of serie.txt
               // yields SerieNumber 2.
               File.WriteAllText (Application.persistentDataPath+ "/Saving/"+ "serie.txt", "2");
               Application.LoadLevel ("menu2");
               Handheld.SetActivityIndicatorStyle( AndroidActivityIndicatorStyle.Large); 
		}
	   
          }
        }
}
