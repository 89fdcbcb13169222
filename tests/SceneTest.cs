using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a new scene built and run by the example's host, with the log captured.
/// </summary>
public class SceneTest : IDisposable {
	
	TextWriter console = Console.Out;
	protected StringWriter log = new StringWriter();
	
	public SceneTest(){
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Console.SetOut(log);
		Host.BuildScene();
		Host.Frames(2);
	}
	
	public void Dispose(){
		Persistent.testing = false;
		Persistent.disableAds = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Console.SetOut(console);
	}
	
	protected string up{
		get{ return string.Join(",", Host.Up().Select(m => m.name)); }
	}
	
	protected static T menu<T>(){
		return MooManager.self.menus.OfType<T>().First();
	}
}
