/*
 * Runs the plugin's Awake, wakes a stub camera and prints its two distance limits, then calls the
 * plugin's OnDestroy and prints the limits of a freshly woken camera.
 */
#:project ../src/TuneYourZoom.csproj
#:property PublishAot=false
using System.Reflection;
using TuneYourZoom;

var plugin = new TuneYourZoom_Plugin();
plugin.Awake();
Wake();
Call(plugin, "OnDestroy");
Wake();

static void Call(object target, string method) =>
	target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(target, null);

static void Wake()
{
	Call(new GameCamera(), "Awake");
	Console.WriteLine($"Limits: {GameCamera.instance.m_maxDistance}, {GameCamera.instance.m_maxDistanceBoat}");
}
