/*
 * Loads saved series progress and a stored star count at Start, then rates the current race by
 * elapsed time. Start reads the first line of serie.txt into SerieNumber and the first line of
 * Estre.txt into estre and the static input1. Update then assigns estrellas from
 * Time.timeSinceLevelLoad and parses input1 into llas every frame, so it depends on ReadFile
 * having run first.
 */
using System;
using System.IO;
using UnityEngine;

[System.Serializable]
public class loadserie : MonoBehaviour
{
 public Texture siguiente;
 public Texture victoria;
 public int SerieNumber;
 public int estrellas;
 public int llas;
 public int estre;
 public static System.String inputa = (null);
  public static System.String input1;
 public virtual  void  Start ()
    {

	
		ReadFil (Application.persistentDataPath+ "/Saving/serie.txt"); 
        
       ReadFile (Application.persistentDataPath + "/Saving/Estre.txt"); 
	
      


	}
 public virtual  void  Update ()
    {
        // Thresholds are strict: at exactly 70 or 90 seconds no branch matches and estrellas keeps
        // its last value; for example, 80 s gives 2.
        if (Time.timeSinceLevelLoad < 70)//menos de 70 s 3st
            estrellas = 3; 
        
        if (Time.timeSinceLevelLoad > 70 && Time.timeSinceLevelLoad < 90)//entre 70 y 90 s 2st
            estrellas = 2; 

        if (Time.timeSinceLevelLoad > 90)//mas de 90 s 1st
            estrellas = 1; 

        // input1 holds the first line of Estre.txt, kept by ReadFile at Start.
        llas = int.Parse(input1);
	}
    
/// <summary>
/// The loop body runs at most once: it parses and returns the first line, or returns null on an
/// empty file, leaving SerieNumber unchanged; int.Parse throws on a non-numeric line.
/// </summary>
public virtual  string  ReadFil ( string   filepathIncludingFileName   )
                {
        StreamReader theReader = File.OpenText (filepathIncludingFileName);
        string theLine = System.String.Empty;
        for (; ; ) {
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
    
/// <summary>
/// Same as ReadFil but stores the first line of Estre.txt in estre and keeps the line in input1.
/// </summary>
public virtual  string  ReadFile ( string   filepathIncludingFileName   )
                {
    
        StreamReader theReader =  File.OpenText (filepathIncludingFileName);
        string theLine = System.String.Empty;
        for (; ; ){
              theLine = theReader.ReadLine();
              if (theLine == null)
                     break ; 
                 estre = int.Parse(theLine);
                 input1 = theLine;
                 Debug.Log("Estre=" + theLine);
                 theReader.Close();
               return  theLine ;
        } 
        theReader.Close();
       
        return  null ;          
                    
      }
    
public virtual  void  OnGUI ()
{
          
         GUI.backgroundColor = Color.clear;
       
       GUI.skin.button.fontSize = 24;
       
      GUI.color = Color.white;
      }
}
