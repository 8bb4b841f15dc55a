/*
 * Binds two float zoom settings in the General config section, shares the plugin logger through
 * Helper, then applies all Harmony patches in this assembly, and removes them when the plugin is
 * destroyed.
 */
using HarmonyLib;
using BepInEx;
using System.Reflection;
using BepInEx.Configuration;

namespace TuneYourZoom
{
    [BepInPlugin(pluginGuid, pluginName, pluginVersion)]
    [BepInProcess("valheim.exe")]
	public class TuneYourZoom_Plugin : BaseUnityPlugin
	{
		
		public const string pluginGuid = "lanvemex.valheim.tuneyourzoom";
		public const string pluginName = "TuneYourZoom";
		public const string pluginVersion = "0.1.0";
		
		public static ConfigEntry<float> MaxCameraDistanceWalking;
        public static ConfigEntry<float> MaxCameraDistanceOnBoat;
        
        private Harmony _harmony;

		public void Awake()
		{
			MaxCameraDistanceWalking = Config.Bind("General",
			"MaxCameraDistanceWalking", 
			10f,
			"Changes the zoom distance on walking. Game original value is 8");
			
			MaxCameraDistanceOnBoat = Config.Bind("General",
			"MaxCameraDistanceOnBoat",
			20f,
			"Changes the zoom distance on boat. Game's orinal value is 16");
			
			// Set before patching so the postfix has a logger when the camera wakes.
			Helper.Logger = Logger;
			_harmony = Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly());
		}
        
        private void OnDestroy()
        {
            // The null check covers destruction before Awake created the instance, and passing its
            // Id removes only this instance's patches.
            _harmony?.UnpatchAll(_harmony.Id);
        }
	}
}
