/*
 * Final-series victory screen: Start loads the saved series number from serie.txt, and once
 * RaceResult is 4, OnGUI shows the victoria texture with two labels. The siguiente button covers a
 * 600 by 360 area from the top-left corner; clicking it stores 4 in serie.txt and loads menu2.
 */
using System;
using System.IO;
using UnityEngine;

[System.Serializable]
public class loadserie2 : MonoBehaviour
{
    public Texture siguiente;
    public Texture victoria;
    public int SerieNumber;
    public static System.String inputa = (null);
    public virtual void Start() => ReadFil(Application.persistentDataPath + "/Saving/serie.txt");
    public virtual void Update() { }
    
    /// <summary>
    /// Returns the first line after parsing it into SerieNumber; an empty file returns null, and a
    /// non-numeric line makes int.Parse throw.
    /// </summary>
    public virtual string ReadFil(string filepathIncludingFileName)
    {
        StreamReader theReader = File.OpenText(filepathIncludingFileName);
        string theLine = System.String.Empty;
        for (; ; )
        {
            theLine = theReader.ReadLine();
            if (theLine == null)
                break;
            SerieNumber = int.Parse(theLine);
            Debug.Log("Serie txt=" + theLine);
            theReader.Close();
            return theLine;
        }
        theReader.Close();

        return null;

    }

    public virtual void OnGUI()
    {
        GUI.backgroundColor = Color.clear;
        GUI.Label(new Rect(360, 280, 100, 100), inputa);
        GUI.skin.button.fontSize = 24;
        GUI.color = Color.white;
        if (PlayerCar_Script.RaceResult == 4)
        {//serie 3
            GUI.DrawTexture(new Rect(330, 50, 270, 270), victoria);

            GUI.color = Color.black;

            GUI.Label(new Rect(80, 20, 400, 100), "Has ganado la serie Mundial", GUI.skin.button);
            GUI.Label(new Rect(160, 120, 400, 100), "Has ganado la serie Mundial", GUI.skin.button);
            if (GUI.Button(new Rect(0, 0, 600, 360), siguiente, GUI.skin.button))
            {

                // Overwrites any earlier progress value, such as the 2 written after the previous
                // series.
                File.WriteAllText(Application.persistentDataPath + "/Saving/" + "serie.txt", "4");
                Application.LoadLevel("menu2");
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);

            }
        }


    }
}
