// Stand-in for Easy Save 2 (ES2): Save and Load by "file?tag=name", each file kept on disk under
// Application.persistentDataPath as its tags' values in JSON, so that a later screen or run reads them.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

public static class ES2 {

	public static void Save<T>(T data, string identifier) {
		var (path, tag) = Locate(identifier);
		var tags = Read(path);
		tags[tag] = JsonSerializer.Serialize(data);
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(path, JsonSerializer.Serialize(tags));
	}

	public static T Load<T>(string identifier) {
		var (path, tag) = Locate(identifier);
		return JsonSerializer.Deserialize<T>(Read(path)[tag]);
	}

	static (string, string) Locate(string identifier) {
		var parts = identifier.Split("?tag=");
		return (Path.Combine(Application.persistentDataPath, parts[0]), parts[1]);
	}

	static Dictionary<string, string> Read(string path) {
		return File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
	}
}
