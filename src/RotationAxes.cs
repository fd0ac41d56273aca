/*
 * Mouse rotation modes: both axes, X only, or Y only.
 */
using System;
[System.Serializable]
public enum RotationAxes { MouseXAndY = 0,MouseX = 1,MouseY = 2 } 
