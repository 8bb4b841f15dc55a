/*
 * Checks the plugin against the stubs: stored settings set both camera limits, a missing file
 * gives 10 and 20 after logging the camera's own 8 and 16, and unloading first leaves 8 and 16.
 */
using System;
using System.IO;
using System.Reflection;
using TuneYourZoom;
using Xunit;

// One class, as Harmony's patches are process-wide.
public class Tests
{
	static void Call(object target, string method) =>
		target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, null);

	/// <summary>
	/// unloadFirst moves OnDestroy ahead of the camera's Awake, and either way OnDestroy has run
	/// before the limits are read.
	/// </summary>
	static (float, float) Wake(bool unloadFirst)
	{
		var plugin = new TuneYourZoom_Plugin();
		plugin.Awake();
		if (unloadFirst) Call(plugin, "OnDestroy");
		Call(new GameCamera(), "Awake");
		if (!unloadFirst) Call(plugin, "OnDestroy");
		return (GameCamera.instance.m_maxDistance, GameCamera.instance.m_maxDistanceBoat);
	}

	[Fact]
	public void StoredSettingsSetTheLimits()
	{
		// This Wake makes the stub write the config file with its defaults, and WriteAllText then
		// replaces that file whole.
		Wake(false);
		File.WriteAllText($"BepInEx/config/{TuneYourZoom_Plugin.pluginGuid}.cfg",
			"[General]\nMaxCameraDistanceWalking = 30\nMaxCameraDistanceOnBoat = 45.5");
		Assert.Equal((30f, 45.5f), Wake(false));
	}

	[Fact]
	public void NoSettingsGiveTheDefaultsAfterTheGameLimitsAreLogged()
	{
		if (Directory.Exists("BepInEx")) Directory.Delete("BepInEx", true);
		var log = new StringWriter();
		Console.SetOut(log);
		Assert.Equal((10f, 20f), Wake(false));
		Assert.Matches("NormalDistance: 8\n.*BoatDistance: 16", log.ToString());
	}

	[Fact]
	public void UnloadingRemovesThePatch() => Assert.Equal((8f, 16f), Wake(true));
}
