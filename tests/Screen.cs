using System.IO;
using System.Net;
using System.Net.Http;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's static state: one after another, each from a fresh state and save folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Screen {
	protected Screen() {
		Time.timeScale = 1;
		Application.loadedLevel = 0;
		Application.openedURL = null;
		Application.quit = false;
		Selectable.selected = null;
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
	}

	protected static void Proxy(string address) {
		HttpClient.DefaultProxy = new WebProxy(address);
	}
}
