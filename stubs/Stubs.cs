// Stand-ins for the game's GameCamera, the BepInEx loader and HarmonyX's CreateAndPatchAll.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;

public class GameCamera
{
	public static GameCamera instance;
	public float m_maxDistance = 8, m_maxDistanceBoat = 16;
	private void Awake() => instance = this;
}

namespace HarmonyLib
{
	public static class HarmonyX
	{
		extension(Harmony)
		{
			public static Harmony CreateAndPatchAll(Assembly assembly)
			{
				var harmony = new Harmony(Guid.NewGuid().ToString());
				harmony.PatchAll(assembly);
				return harmony;
			}
		}
	}
}

namespace BepInEx
{
	public class BepInPlugin : Attribute
	{
		public string GUID, Name;
		public BepInPlugin(string guid, string name, string version) { GUID = guid; Name = name; }
	}

	public class BepInProcess : Attribute
	{
		public BepInProcess(string processName) { }
	}

	public abstract class BaseUnityPlugin
	{
		public Configuration.ConfigFile Config { get; }
		protected Logging.ManualLogSource Logger { get; }

		protected BaseUnityPlugin()
		{
			var info = GetType().GetCustomAttribute<BepInPlugin>();
			Config = new($"BepInEx/config/{info.GUID}.cfg");
			Logger = new(info.Name);
		}
	}
}

namespace BepInEx.Configuration
{
	public class ConfigEntry<T>(T value)
	{
		public T Value => value;
	}

	public class ConfigFile(string path)
	{
		/// <summary>
		/// Unlike BepInEx, which reads the file once when the ConfigFile is made and rewrites it
		/// whole on save, this stub rereads the file on every Bind and only appends missing keys.
		/// </summary>
		public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
		{
			string current = null;
			foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : [])
				if (line.StartsWith('['))
					current = line.Trim('[', ']');
				else if (current == section && line.Split('=', 2) is [var name, var value] && name.Trim() == key)
					return new((T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture));
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.AppendAllText(path, FormattableString.Invariant($"[{section}]\n## {description}\n{key} = {defaultValue}\n"));
			return new(defaultValue);
		}
	}
}

namespace BepInEx.Logging
{
	public class ManualLogSource(string sourceName)
	{
		public void LogInfo(object data) => Console.WriteLine($"[Info   :{sourceName}] {data}");
	}
}
