/*
 * Debug file tool: pressing R overwrites filePath with two fixed lines, and pressing F logs every
 * line of that file to the console.
 */
using System.IO;

using System;
using UnityEngine;

[System.Serializable]
public class readwrite : MonoBehaviour
{
    public string filePath = "/Users/ResetOfDirectoryPath/testWrite.txt";
    public virtual void Update()
    {
        if (Input.GetKeyDown("r"))
            WriteFile(filePath);
        if (Input.GetKeyDown("f"))
            ReadFile(filePath);
    }

    /// <summary>
    /// A StreamWriter built from a path with no append flag truncates an existing file before
    /// writing.
    /// </summary>
    public virtual void WriteFile(string filepathIncludingFileName)
    {
        StreamWriter sr = new StreamWriter(filepathIncludingFileName);
        sr.WriteLine("Line to write");
        sr.WriteLine("Another Line");
        sr.Flush();
        sr.Close();
    }

    public virtual void ReadFile(string filepathIncludingFileName)
    {
        StreamReader theReader = File.OpenText(filepathIncludingFileName);
        string theLine = System.String.Empty;
        // Loops until ReadLine returns null at end of file, closing the reader before returning.
        for (; ; )
        {
            theLine = theReader.ReadLine();
            if (theLine == null)
            {
                theReader.Close();
                return;
            }
            Debug.Log("line=" + theLine);
        }
    }
}
