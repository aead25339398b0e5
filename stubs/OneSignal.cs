// Stand-in for the OneSignal push service's SDK: not the service. This device gets a player id and
// a push token; a posted notification stays in the outbox. MiniJSON's Serialize hands on to System.Text.Json.
using System;
using System.Collections.Generic;
using System.Linq;

public static class OneSignal {
	public static readonly string playerId = Guid.NewGuid().ToString();
	public static readonly string pushToken = Guid.NewGuid().ToString();
	public static readonly List<Dictionary<string, object>> outbox = new List<Dictionary<string, object>>();

	public static void IdsAvailable(Action<string, string> inIdsAvailableDelegate) {
		inIdsAvailableDelegate(playerId, pushToken);
	}

	public static void PostNotification(Dictionary<string, object> data, Action<Dictionary<string, object>> onSuccess, Action<Dictionary<string, object>> onFailure) {
		if (data.TryGetValue("include_player_ids", out var ids) && ((IEnumerable<string>)ids).Contains(playerId)) {
			outbox.Add(data);
			onSuccess(new Dictionary<string, object> { ["id"] = outbox.Count.ToString(), ["recipients"] = 1 });
		} else {
			onFailure(new Dictionary<string, object> { ["errors"] = new[] { "All included players are not subscribed" } });
		}
	}
}

namespace OneSignalPush.MiniJSON {

	public static class Json {
		public static string Serialize(object obj) {
			return System.Text.Json.JsonSerializer.Serialize(obj);
		}
	}
}
