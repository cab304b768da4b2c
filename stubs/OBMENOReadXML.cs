// Stand-in for the remote start-button switch: at Start it reads the <startbutton> element of the
// XML file named by the environment variable STARTBUTTON_XML. With no variable or no file,
// startbutton stays unset.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;

public class OBMENOReadXML : MonoBehaviour
{
	public static string startbutton;

	void Start()
	{
		string path = Environment.GetEnvironmentVariable("STARTBUTTON_XML");
		if (path != null && File.Exists(path))
			startbutton = (string)XDocument.Load(path).Descendants("startbutton").FirstOrDefault();
	}
}
