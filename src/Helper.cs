/*
 * Static log source, set by the plugin's Awake, used by the patch.
 */
using BepInEx.Logging;


namespace TuneYourZoom
{
	class Helper
	{
		public static ManualLogSource Logger;
	}
}
