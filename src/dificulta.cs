/*
 * Runs a car selection and purchase screen. Update rereads saved progress from files under
 * persistentDataPath/Saving into static strings every frame. OnGUI parses those strings to show
 * the chosen car, take stars when a car is bought and offer the next scene once the car is usable.
 * Purchases are written straight back to the same files, so the next Update picks them up and the
 * screen updates without any in-memory bookkeeping. The carga flag switches OnGUI from the
 * selection view to a loading view once a scene load has started, and enemigo reads SelectedCar.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class dificulta : MonoBehaviour
{
	/// <summary>
	/// Index of the car on show. The plus and minus buttons keep it between 0 and 8, wrapping at
	/// both ends.
	/// </summary>
	[NonSerialized]
	public static int SelectedCar;

	/// <summary>
	/// Price drawn on the buy button. It is set by the car blocks in OnGUI and must match the
	/// literal prices in the purchase checks, which are written separately.
	/// </summary>
	[NonSerialized]
	public static int coste;

	/// <summary>
	/// Star count left after a purchase. It is written to Estre.txt as text.
	/// </summary>
	[NonSerialized]
	public static int estre;

	/// <summary>
	/// 0 draws the selection view and 1 draws the loading text. Start sets it to 0, and each
	/// scene-loading button sets it to 1.
	/// </summary>
	[NonSerialized]
	public static int carga;

	/// <summary>
	/// Star count parsed from input only when the buy button is pressed.
	/// </summary>
	[NonSerialized]
	public static int llas;

	/// <summary>
	/// First line of Estre.txt, the star count. It is shown as text and parsed with int.Parse.
	/// </summary>
	[NonSerialized]
	public static string input;

	/// <summary>
	/// First line of car1. Zero means the car is not owned. After a purchase it holds the star
	/// count as it was before that purchase, which is nonzero whenever the price was above zero.
	/// </summary>
	[NonSerialized]
	public static string input1;

	[NonSerialized]
	public static string input2;

	[NonSerialized]
	public static string input3;

	[NonSerialized]
	public static string input4;

	[NonSerialized]
	public static string input5;

	[NonSerialized]
	public static string input6;

	[NonSerialized]
	public static string input7;

	[NonSerialized]
	public static string input8;

	/// <summary>
	/// First line of the car file, the index of the last car bought. Here it is only logged.
	/// </summary>
	[NonSerialized]
	public static string inputo;

	/// <summary>
	/// First line of serie.txt. OnGUI compares it with 0, 1 and 2 or more to decide whether cars 3
	/// and 6 can be used.
	/// </summary>
	[NonSerialized]
	public static string inputser;

	/// <summary>
	/// Text of the buy button. It is assigned after that button is drawn, so each OnGUI call shows
	/// the value left by the previous call.
	/// </summary>
	[NonSerialized]
	public static string comprar;

	public Texture PlusTexture;

	public Texture menos;

	public Texture volver;

	public Texture dificil;

	public Texture siguiente;

	public Texture medio;

	public Texture facil;

	/// <summary>
	/// Resets AI difficulty to 1, the same value the facil button sets. Also restores normal time
	/// speed and makes OnGUI draw the selection view when the scene opens.
	/// </summary>
	public virtual void  Start()
	{
		AIController.dificultad = 1;
		Time.timeScale = 1;
		carga = 0;
	}

	/// <summary>
	/// Rereads all ten files every frame, so writes made by the buy button appear on the next
	/// frame. Each file must exist, because File.OpenText throws FileNotFoundException and the
	/// remaining reads for that frame are skipped. The return values are discarded, and the results
	/// reach OnGUI only through the static fields.
	/// </summary>
	public virtual void  Update()
	{
		String fileName = Application.persistentDataPath + "/Saving/" + "Estre.txt";
		
		String fileNam = Application.persistentDataPath + "/Saving/" + "car";
		String fileNam1 = Application.persistentDataPath + "/Saving/" + "car1";
		String fileNam2 = Application.persistentDataPath + "/Saving/" + "car2";
		String fileNam3 = Application.persistentDataPath + "/Saving/" + "car3";
		String fileNam4 = Application.persistentDataPath + "/Saving/" + "car4";
		String fileNam5 = Application.persistentDataPath + "/Saving/" + "car5";
		String fileNam6 = Application.persistentDataPath + "/Saving/" + "car6";
		String fileNam7 = Application.persistentDataPath + "/Saving/" + "car7";
		String fileNam8 = Application.persistentDataPath + "/Saving/" + "car8";
		String fileNams = Application.persistentDataPath + "/Saving/" + "serie.txt";
		ReadFile(fileName);
		ReadFilo(fileNam);
		Read1(fileNam1);
		Read2(fileNam2);
		Read3(fileNam3);
		Read4(fileNam4);
		Read5(fileNam5);
		Read6(fileNam6);
		Read7(fileNam7);
		Read8(fileNam8);
		Reads(fileNams);
		
		
	}

	/// <summary>
	/// The loop body runs at most once. It returns the first line after closing the reader. For an
	/// empty file it leaves inputser null and returns null, and int.Parse(inputser) in OnGUI then
	/// throws ArgumentNullException.
	/// </summary>
	public virtual string Reads(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		inputser = string.Empty;
		while (true)
		{
			inputser = theReader.ReadLine();
			if (inputser == null)
				break;
			Debug.Log("line=" + inputser);
			theReader.Close();
			return inputser;
		}
		theReader.Close();
		return null;
	}

	/// <summary>
	/// Same single-line read as Reads, filling input with the star count.
	/// </summary>
	public virtual string ReadFile(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		input = string.Empty;
		while (true)
		{
			input = theReader.ReadLine();
			if (input == null)
				break;
			Debug.Log("line=" + input);
			theReader.Close();
			return input;
		}
		theReader.Close();
		return null;
	}

	/// <summary>
	/// Same single-line read, filling inputo.
	/// </summary>
	public virtual string ReadFilo(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		inputo = string.Empty;
		while (true)
		{
			inputo = theReader.ReadLine();
			if (inputo == null)
				break;
			Debug.Log("lineo=" + inputo);
			theReader.Close();
			return inputo;
		}
		theReader.Close();
		return null;
	}

	/// <summary>
	/// Same single-line read, but the line stays in a local, so only the return value carries it.
	/// </summary>
	public virtual string ReadFil(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		string s = string.Empty;
		while (true)
		{
			s = theReader.ReadLine();
			if (s == null)
				break;
			Debug.Log("linea=" + s);
			theReader.Close();
			return s;
		}
		theReader.Close();
		return null;
	}

	/// <summary>
	/// Read1 through Read8 repeat the same single-line read for car1 to car8, each filling its
	/// matching inputN field.
	/// </summary>
	public virtual string Read1(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		input1 = string.Empty;
		while (true)
		{
			input1 = theReader.ReadLine();
			if (input1 == null)
				break;
			Debug.Log("line1=" + input1);
			theReader.Close();
			return input1;
		}
		theReader.Close();
		return null;
	}

	public virtual string Read2(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		input2 = string.Empty;
		while (true)
		{
			input2 = theReader.ReadLine();
			if (input2 == null)
				break;
			Debug.Log("line2=" + input2);
			theReader.Close();
			return input2;
		}
		theReader.Close();
		return null;
	}

	public virtual string Read3(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		input3 = string.Empty;
		while (true)
		{
			input3 = theReader.ReadLine();
			if (input3 == null)
				break;
			Debug.Log("line3=" + input3);
			theReader.Close();
			return input3;
		}
		theReader.Close();
		return null;
	}

	public virtual string Read4(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		input4 = string.Empty;
		while (true)
		{
			input4 = theReader.ReadLine();
			if (input4 == null)
				break;
			Debug.Log("line4=" + input4);
			theReader.Close();
			return input4;
		}
		theReader.Close();
		return null;
	}

	public virtual string Read5(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		input5 = string.Empty;
		while (true)
		{
			input5 = theReader.ReadLine();
			if (input5 == null)
				break;
			Debug.Log("line5=" + input5);
			theReader.Close();
			return input5;
		}
		theReader.Close();
		return null;
	}

	public virtual string Read6(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		input6 = string.Empty;
		while (true)
		{
			input6 = theReader.ReadLine();
			if (input6 == null)
				break;
			Debug.Log("line6=" + input6);
			theReader.Close();
			return input6;
		}
		theReader.Close();
		return null;
	}

	public virtual string Read7(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		input7 = string.Empty;
		while (true)
		{
			input7 = theReader.ReadLine();
			if (input7 == null)
				break;
			Debug.Log("line7=" + input7);
			theReader.Close();
			return input7;
		}
		theReader.Close();
		return null;
	}

	public virtual string Read8(string filepathIncludingFileName)
	{
		StreamReader theReader = File.OpenText(filepathIncludingFileName);
		input8 = string.Empty;
		while (true)
		{
			input8 = theReader.ReadLine();
			if (input8 == null)
				break;
			Debug.Log("line8=" + input8);
			theReader.Close();
			return input8;
		}
		theReader.Close();
		return null;
	}

	/// <summary>
	/// Handles a carga value of 0 or 1. Any other value draws nothing.
	/// </summary>
	public virtual void  OnGUI()
	{
		if (carga == 1)
		{
			// The * and % operators bind left to right, so the x position is (250 * t) % 2 + 100,
			// which stays between 100 and 102. For example, t = 1.3 gives 325 % 2 = 1, so x = 101.
			GUI.Label(new Rect(250 * Time.timeSinceLevelLoad % (2) + 100, 100, 250, 50), "CARGANDO...");
			GUI.Label(new Rect(50, 200, 250, 50), "puedes comprar coches");
			GUI.Label(new Rect(50, 230, 250, 50), "cambialos de color en cualquier momento");
			GUI.Label(new Rect(50, 260, 250, 50), "elige los mas potentes");
		}
		if (carga == 0)
		{
			GUI.color = Color.white;
			GUI.backgroundColor = Color.clear;
			// Screen.height * 2 / 888 uses integer division. A 1080-pixel screen gives 2160 / 888
			// = 2, so this button sits at y = 52. Heights under 444 give 0.
			if (GUI.Button(new Rect(10, Screen.height * 2 / 888 + 50, 100, 50), PlusTexture, GUI.skin.button))
				if (SelectedCar == 8)
					SelectedCar -= 8;
				else
					SelectedCar++;
			if (GUI.Button(new Rect(10, Screen.height * 2 / 888 + 200, 100, 50), menos, GUI.skin.button))
				if (SelectedCar == 0)
					SelectedCar += 8;
				else
					SelectedCar--;
			// Each car block sets PlayerCar_Script.ThrottleFactor and SteerScale every frame while that car is shown,
			// so the last car viewed sets them. Cars 0, 3 and 6 have no coste line, so coste keeps
			// the value from the car shown before them.
			if (SelectedCar >= 0 && SelectedCar < 1)
			{
				GUI.Label(new Rect(30, 180, 100, 100), "Party");
				PlayerCar_Script.ThrottleFactor = 0.8F;
				PlayerCar_Script.SteerScale = 0.8F;
				GUI.Label(new Rect(30, 100, 100, 100), "Vel 240Km/h");
				GUI.Label(new Rect(30, 140, 100, 100), "Potencia 220 Cv");
			}
			
			if (SelectedCar >= 1 && SelectedCar < 2)
			{
				GUI.Label(new Rect(30, 180, 100, 100), "Bad Boy");
				coste = 4;
				PlayerCar_Script.ThrottleFactor = 0.89F;
				PlayerCar_Script.SteerScale = 0.8F;
				GUI.Label(new Rect(30, 100, 100, 100), "Vel 270Km/h");
				GUI.Label(new Rect(30, 140, 100, 100), "Potencia 300 Cv");
			}
			
			if (SelectedCar >= 2 && SelectedCar < 3)
			{
				GUI.Label(new Rect(30, 180, 100, 100), "Luxor");
				coste = 5;
				PlayerCar_Script.ThrottleFactor = 0.89F;
				PlayerCar_Script.SteerScale = 0.89F;
				GUI.Label(new Rect(30, 100, 100, 100), "Vel 270Km/h");
				GUI.Label(new Rect(30, 140, 100, 100), "Potencia 410 Cv");
			}
			
			if (SelectedCar >= 3 && SelectedCar < 4)
			{
				GUI.Label(new Rect(30, 180, 100, 100), "Tail");
				
				PlayerCar_Script.ThrottleFactor = 0.9F;
				PlayerCar_Script.SteerScale = 0.9F;
				GUI.Label(new Rect(30, 100, 100, 100), "Vel 280Km/h");
				GUI.Label(new Rect(30, 140, 100, 100), "Potencia 320 Cv");
			}
			
			if (SelectedCar >= 4 && SelectedCar < 5)
			{
				GUI.Label(new Rect(30, 180, 100, 100), "Old Style");
				coste = 8;
				PlayerCar_Script.ThrottleFactor = 0.95F;
				PlayerCar_Script.SteerScale = 0.89F;
				GUI.Label(new Rect(30, 100, 100, 100), "Vel 300Km/h");
				GUI.Label(new Rect(30, 140, 100, 100), "Potencia 400 Cv");
			}
			
			if (SelectedCar >= 5 && SelectedCar < 6)
			{
				GUI.Label(new Rect(30, 180, 100, 100), "Horse");
				coste = 10;
				PlayerCar_Script.ThrottleFactor = 0.99F;
				PlayerCar_Script.SteerScale = 0.99F;
				GUI.Label(new Rect(30, 100, 100, 100), "Vel 320Km/h");
				GUI.Label(new Rect(30, 140, 100, 100), "Potencia 450 Cv");
			}
			
			if (SelectedCar >= 6 && SelectedCar < 7)
			{
				GUI.Label(new Rect(30, 180, 100, 100), "Cool");
				PlayerCar_Script.ThrottleFactor = 1;
				PlayerCar_Script.SteerScale = 1;
				GUI.Label(new Rect(30, 100, 100, 100), "Vel 330Km/h");
				GUI.Label(new Rect(30, 140, 100, 100), "Potencia 510 Cv");
			}
			if (SelectedCar >= 7 && SelectedCar < 8)
			{
				GUI.Label(new Rect(30, 180, 100, 100), "Cabrio");
				coste = 12;
				PlayerCar_Script.ThrottleFactor = 1.05F;
				PlayerCar_Script.SteerScale = 1.1F;
				GUI.Label(new Rect(30, 100, 100, 100), "Vel 345Km/h");
				GUI.Label(new Rect(30, 140, 100, 100), "Potencia 550 Cv");
			}
			
			if (SelectedCar >= 8)
			{
				GUI.Label(new Rect(30, 180, 100, 100), "Speed");
				coste = 15;
				PlayerCar_Script.ThrottleFactor = 1.1F;
				PlayerCar_Script.SteerScale = 1.1F;
				GUI.Label(new Rect(30, 100, 100, 100), "Vel 360Km/h");
				GUI.Label(new Rect(30, 140, 100, 100), "Potencia 600 Cv");
			}
			
			
			// A purchase needs three things: the car is unowned (its inputN parses to 0), it is
			// the car on show, and the star count covers the price. Each branch checks its own
			// car, so one press can buy only the car on show.
			if (GUI.Button(new Rect(200, 50, 200, 150), comprar, GUI.skin.button))
			{
				// Throws FormatException if Estre.txt does not start with an integer.
				llas = int.Parse(input);
				
				// Example: input "10" with car 1 shown and car1 reading 0 writes car = "1",
				// Estre.txt = "6" and car1 = "10". On the next frame owned1 is 10, so the next
				// button appears.
				if (int.Parse(input1) == 0 && SelectedCar >= 1 && SelectedCar < 2 && llas >= 4)
				{
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car", "1");
					estre = llas - 4;
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "Estre.txt", estre.ToString());
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car1", input);
				}
				if (int.Parse(input2) == 0 && SelectedCar >= 2 && SelectedCar < 3 && llas >= 5)
				{
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car", "2");
					estre = llas - 5;
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "Estre.txt", estre.ToString());
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car2", input);
				}
				// Cars 3 and 6 take no stars. Their marker is the current star text, so with 0
				// stars the marker stays "0" and the car still counts as unowned.
				if (int.Parse(input3) == 0 && SelectedCar >= 3 && SelectedCar < 4 && llas >= 0)
				{
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car", "3");
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car3", input);
				}
				if (int.Parse(input4) == 0 && SelectedCar >= 4 && SelectedCar < 5 && llas >= 8)
				{
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car", "4");
					estre = llas - 8;
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "Estre.txt", estre.ToString());
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car4", input);
				}
				
				if (int.Parse(input5) == 0 && SelectedCar >= 5 && SelectedCar < 6 && llas >= 10)
				{
					estre = llas - 10;
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "Estre.txt", estre.ToString());
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car", "5");
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car5", input);
				}
				
				if (int.Parse(input6) == 0 && SelectedCar >= 6 && SelectedCar < 7 && llas >= 0)
				{
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car6", input);
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car", "6");
				}
				if (int.Parse(input7) == 0 && SelectedCar >= 7 && SelectedCar < 8 && llas >= 12)
				{
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car7", input);
					estre = llas - 12;
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "Estre.txt", estre.ToString());
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car", "7");
				}
				// Uses >= 8 to match the block that draws car 8.
				if (int.Parse(input8) == 0 && SelectedCar >= 8 && llas >= 15)
				{
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car8", input);
					estre = llas - 15;
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "Estre.txt", estre.ToString());
					File.WriteAllText(Application.persistentDataPath + "/Saving/" + "car", "8");
				}
			}
			// Shows the raw text of Estre.txt, not the parsed value.
			GUI.Label(new Rect(108, 10, 100, 50), input + " Estrellas");
			// Car 0 needs no purchase, so its next button is always shown.
			if (SelectedCar == 0)
			{
				comprar = " ";
				if (GUI.Button(new Rect(((Screen.width - 230) / 2 + 80), Screen.height * 6 / 8, 230, 60), siguiente, GUI.skin.button))
				{
					Application.LoadLevelAsync("menu3");
					carga = 1;
				}
			}
			
			// Parsed on every call, not only on purchase, so car1, car2, car4, car5, car7 and car8
			// must each hold an integer for the screen to draw.
			int owned1 = int.Parse(input1);
			if (SelectedCar == 1 && owned1 != 0)
			{
				comprar = " ";
				if (GUI.Button(new Rect(((Screen.width - 230) / 2 + 80), Screen.height * 6 / 8, 230, 60), siguiente, GUI.skin.button))
				{
					Application.LoadLevelAsync("menu3");
					carga = 1;
				}
			}
			
			// Uses the coste set earlier in this call by the car 1 block, giving "4 COMPRAR".
			if (owned1 == 0)
				if (SelectedCar == 1)
					comprar = coste + " COMPRAR";
			int owned2 = int.Parse(input2);
			if (SelectedCar == 2 && owned2 != 0)
			{
				comprar = " ";
				if (GUI.Button(new Rect(((Screen.width - 230) / 2 + 80), Screen.height * 6 / 8, 230, 60), siguiente, GUI.skin.button))
				{
					Application.LoadLevelAsync("menu3");
					carga = 1;
				}
			}
			
			if (SelectedCar == 2 && owned2 == 0)
				comprar = coste + " COMPRAR";
			int owned4 = int.Parse(input4);
			if (SelectedCar == 4 && owned4 != 0)
			{
				comprar = " ";
				if (GUI.Button(new Rect(((Screen.width - 230) / 2 + 80), Screen.height * 6 / 8, 230, 60), siguiente, GUI.skin.button))
				{
					Application.LoadLevelAsync("menu3");
					carga = 1;
				}
			}
			if (SelectedCar == 4 && owned4 == 0)
				comprar = coste + " COMPRAR";
			int owned5 = int.Parse(input5);
			if (SelectedCar == 5 && owned5 != 0)
			{
				comprar = " ";
				if (GUI.Button(new Rect(((Screen.width - 230) / 2 + 80), Screen.height * 6 / 8, 230, 60), siguiente, GUI.skin.button))
				{
					Application.LoadLevelAsync("menu3");
					carga = 1;
				}
			}
			if (SelectedCar == 5 && owned5 == 0)
				comprar = coste + " COMPRAR";
			int owned7 = int.Parse(input7);
			if (SelectedCar == 7 && owned7 != 0)
			{
				comprar = " ";
				if (GUI.Button(new Rect(((Screen.width - 230) / 2 + 80), Screen.height * 6 / 8, 230, 60), siguiente, GUI.skin.button))
				{
					Application.LoadLevelAsync("menu3");
					carga = 1;
				}
			}
			if (SelectedCar == 7 && owned7 == 0)
			{
				comprar = coste + " COMPRAR";
			}
			int owned8 = int.Parse(input8);
			if (SelectedCar == 8 && owned8 != 0)
			{
				comprar = " ";
				if (GUI.Button(new Rect(((Screen.width - 230) / 2 + 80), Screen.height * 6 / 8, 230, 60), siguiente, GUI.skin.button))
				{
					Application.LoadLevelAsync("menu3");
					carga = 1;
				}
			}
			if (SelectedCar == 8 && owned8 == 0)
				comprar = coste + " COMPRAR";
			// serie.txt must also hold an integer, since this parse runs on every call.
			int series = int.Parse(inputser);
			// Together with the check for 2 or more below, car 3 can be used once series is at
			// least 1.
			if (SelectedCar == 3 && series == 1)
			{
				comprar = " ";
				if (GUI.Button(new Rect(((Screen.width - 230) / 2 + 80), Screen.height * 6 / 8, 230, 60), siguiente, GUI.skin.button))
				{
					Application.LoadLevelAsync("menu3");
					carga = 1;
				}
			}
			if (SelectedCar == 3 && series == 0)
				comprar = "Campeonatos";
			// Car 6 shows Campeonatos for series 0 and 1, and becomes usable only from 2 upward.
			if (SelectedCar == 6 && series == 0)
				comprar = "Campeonatos";
			if (SelectedCar == 6 && series == 1)
				comprar = "Campeonatos";
			if (SelectedCar == 3 && (series >= 2)){
				comprar = " ";
				if (GUI.Button(new Rect(((Screen.width - 230) / 2 + 80), Screen.height * 6 / 8, 230, 60), siguiente, GUI.skin.button))
				{ 
					Application.LoadLevelAsync("menu3");
					carga = 1;
				}
			}
			if (SelectedCar == 6 && (series >= 2))
			{
				comprar = " ";
				if (GUI.Button(new Rect(((Screen.width - 230) / 2 + 80), Screen.height * 6 / 8, 230, 60), siguiente, GUI.skin.button))
				{  
					Application.LoadLevelAsync("menu3");
					carga = 1;
				}
			}
			
			
			// These buttons only set AIController.dificultad. Start sets it back to 1 each time
			// the scene opens.
			if (GUI.Button(new Rect(((Screen.width - 300) ), Screen.height * 2 / 888, 100, 50), medio, GUI.skin.button))
				AIController.dificultad = 2;
			if (GUI.Button(new Rect(((Screen.width - 400  )), Screen.height * 2 / 888, 100, 50), facil, GUI.skin.button))
				AIController.dificultad = 1;
			
			// Sets carga first, so later OnGUI calls show the loading view while the menu scene
			// loads.
			if (GUI.Button(new Rect(((Screen.width - 230) / 2  -80 ), Screen.height * 6 / 8, 230, 60), volver, GUI.skin.button))
			{
				carga = 1;
				Application.LoadLevelAsync("menu");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			}
			// Escape does the same as the back button, but only while the selection view is drawn.
			if (Input.GetKeyDown(KeyCode.Escape)) 
			{
				Application.LoadLevelAsync("menu");
				carga = 1;
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			}
		}
	}
}
