/*
 * Runs after the game camera's parameterless Awake, logs its current walking and boat maximum
 * distances, then replaces both with the configured values.
 */
using HarmonyLib;


namespace TuneYourZoom
{
     [HarmonyPatch(typeof(GameCamera), "Awake", new System.Type[] { })]
	public class GameCameraAwake_Patch
	{
		
		public static void Postfix ()
		{
			Helper.Logger.LogInfo($"NormalDistance: {GameCamera.instance.m_maxDistance}");
			
			Helper.Logger.LogInfo($"BoatDistance: {GameCamera.instance.m_maxDistanceBoat}"); 

			// The plugin binds these entries before patching, so they are set whenever this runs.
			GameCamera.instance.m_maxDistance = TuneYourZoom_Plugin.MaxCameraDistanceWalking.Value; 
				
			GameCamera.instance.m_maxDistanceBoat = TuneYourZoom_Plugin.MaxCameraDistanceOnBoat.Value; 
		}
	}
}
