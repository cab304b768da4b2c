// Stand-in for the in-app store plug-in's purchase component on the object tagged "Stat". No store
// is reached here: every purchase answers unpaid and grants nothing.
using System;
using UnityEngine;

public class GamePlayExample : MonoBehaviour
{
	public void skins()
	{
		Console.WriteLine("Store: purchase of skins not paid, nothing granted");
	}
}
