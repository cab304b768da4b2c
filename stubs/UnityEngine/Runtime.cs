// Stand-in for the Unity engine's static services the scripts call: Application, Time, Random,
// Debug, PlayerPrefs (kept in a file), WaitForSeconds and the ExecuteInEditMode attribute.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.Json;

namespace UnityEngine
{
	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		/// <summary>
		/// When set, internetReachability answers this instead of the machine's network state.
		/// </summary>
		public static NetworkReachability? reachability;

		public static bool isPlaying { get { return true; } }

		public static NetworkReachability internetReachability
		{
			get
			{
				if (reachability.HasValue)
					return reachability.Value;
				return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
			}
		}

		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		/// <summary>
		/// No browser opens here: the address is printed.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		/// <summary>
		/// An int from min up to but not including max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return min < max ? random.Next(min, max) : min;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditModeAttribute : Attribute
	{
	}

	/// <summary>
	/// Ints and strings by key, kept in a JSON file (PLAYERPREFS_FILE, else playerprefs.txt in the
	/// working folder) that is written on each change and read on first use.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> store;

		static string FilePath
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
		}

		static Dictionary<string, object> Store
		{
			get
			{
				if (store == null)
				{
					store = new Dictionary<string, object>();
					if (File.Exists(FilePath))
						foreach (KeyValuePair<string, JsonElement> entry in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)))
							store[entry.Key] = entry.Value.ValueKind == JsonValueKind.Number ? entry.Value.GetInt32() : entry.Value.GetString();
				}
				return store;
			}
		}

		/// <summary>
		/// Every key and value, for a host to show.
		/// </summary>
		public static KeyValuePair<string, object>[] Entries
		{
			get { return Store.ToArray(); }
		}

		public static int GetInt(string key)
		{
			object value;
			return Store.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return Store.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static bool HasKey(string key)
		{
			return Store.ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		static void Set(string key, object value)
		{
			Store[key] = value;
			Save();
		}

		static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(store));
		}

		internal static void Forget()
		{
			store = null;
		}
	}
}
