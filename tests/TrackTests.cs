/*
 * End-to-end tests of the lap timer against a local GameServer. The constructor routes requests to
 * that server, saves a nickname and clears the OneSignal outbox, and Dispose stops the server.
 * Helpers start a SegnaIlGiro track by crossing the start line and simulate laps by playing time
 * and sending trigger events for named colliders.
 */
using System;
using System.Net.Http;
using UnityEngine;
using Xunit;

public class TrackTests : Screen, IDisposable {
	readonly GameServer server = new GameServer();

	/// <summary>
	/// xUnit builds a new instance for each test, so every test gets its own server and an empty
	/// outbox.
	/// </summary>
	public TrackTests() {
		Proxy(server.address);
		ES2.Save("Luca", "file.txt?tag=nickname");
		OneSignal.outbox.Clear();
	}

	public void Dispose() {
		server.Dispose();
	}

	// The record time for the saved circuit, as the car screen fetches it before the track starts.
	static void FetchRecord(int idcircuito) {
		ES2.Save(idcircuito, "file.txt?tag=idcircuito");
		Scene.Add<RICHIAMATIME>().gameObject.SendMessage("Start");
	}

	static SegnaIlGiro Track() {
		var track = Scene.Add<SegnaIlGiro>();
		// T_NUOVOGIROVEL shares the giroveloce text, so asserts on giroveloce see the new best
		// lap.
		track.T_NUOVOGIROVEL = track.giroveloce;
		track.idcircuito = "1";
		track.gameObject.SendMessage("Start");
		// The first start crossing begins timing, and the next one closes the first lap.
		Cross(track, "PARTENZA");
		return track;
	}

	static void Cross(SegnaIlGiro track, string name, string tag = "Untagged") {
		track.gameObject.SendMessage("OnTriggerEnter", new GameObject(name) { tag = tag }.AddComponent<Collider>());
	}

	static void Lap(SegnaIlGiro track, float seconds, bool intermedio = true) {
		// Half the time passes before the intermediate checkpoint and half after, so Lap(track,
		// 40f) gives a 40-second lap shown as 00.40.00.
		Scene.Play(seconds / 2, track);
		if (intermedio) {
			Cross(track, "INTERMEDIO");
		}
		Scene.Play(seconds / 2, track);
		Cross(track, "PARTENZA");
	}

	[Fact]
	public void RecordLapIsPostedCongratulatedSharedAndPushed() {
		FetchRecord(1);
		var track = Track();
		Lap(track, 40f);
		var posted = server.records["1"];
		// The post carries the circuit id, the formatted time and the saved nickname, with raw
		// seconds in tempotime checked to two decimals.
		Assert.Equal(new[] { "1", "00.40.00", "Luca" }, new[] { posted["idcircuito"], posted["tempogiro"], posted["giocatore"] });
		Assert.Equal(40f, float.Parse(posted["tempotime"]), 2);
		Assert.Equal("Congratulation!! Luca, 00.40.00 is the record of circuit 1", track.T_messaggiogirorecord.text);
		Assert.True(track.pulsantecondividi.activeSelf);
		Assert.Equal(new[] { track.vaudio }, track.GetComponent<AudioSource>().played);
		// Exactly one push notification is queued for the record.
		Assert.Single(OneSignal.outbox);
	}

	[Fact]
	public void OnlyAFastValidLapBeatsTheRecordAndCuttingResetsTheLap() {
		RICHIAMATIME.temposerver1 = float.MaxValue.ToString();
		var track = Track();
		var played = track.GetComponent<AudioSource>().played;
		// Even against a record of float.MaxValue, a lap that skips the intermediate checkpoint
		// plays no sound.
		Lap(track, 40f, intermedio: false);
		Assert.Empty(played);
		RICHIAMATIME.temposerver1 = "35";
		// A 38-second lap against a 35-second record plays only the whistle clip.
		Lap(track, 38f);
		Assert.Equal(new[] { track.vaudiofischi }, played);
		RICHIAMATIME.temposerver1 = float.MaxValue.ToString();
		Lap(track, 30f);
		Assert.Equal(new[] { track.vaudiofischi }, played);
		Assert.Empty(server.records);
		Assert.False(track.pulsantecondividi.activeSelf);

		// Crossing a collider tagged furbo 10 seconds into the lap shows the invalid-lap message
		// and zeroes the current lap display.
		Scene.Play(10f, track);
		Cross(track, "SCORCIATOIA", "furbo");
		Assert.True(track.T_messaggiogirononvalido.enabled);
		Assert.Equal("00.00.00", track.girocorrente.text);
		// The message hides within 2.6 seconds and tempo is back to 0.
		Scene.Play(2.6f, track);
		Assert.False(track.T_messaggiogirononvalido.enabled);
		Assert.Equal(0f, track.tempo);
		Cross(track, "PARTENZA");
		// The best lap shown is still the earlier 30-second one, so the cut lap did not replace
		// it.
		Assert.Equal("00.30.00", track.giroveloce.text);
		Assert.Equal(30f, track.temporiferimento, 1);
	}

	[Fact]
	public void RecordTimeComesFromTheServer() {
		FetchRecord(1);
		// Before any post, the server answers float.MaxValue; after the 40-second record, a second
		// fetch returns 40.
		Assert.Equal(float.MaxValue, float.Parse(RICHIAMATIME.temposerver1));
		Lap(Track(), 40f);
		FetchRecord(1);
		Assert.Equal(40f, float.Parse(RICHIAMATIME.temposerver1), 2);
	}

	[Fact]
	public void FastLapsBoardShowsThePostedRecord() {
		FetchRecord(1);
		Lap(Track(), 40f);
		var board = Scene.Add<SELEZIONACIRCUITIGIRIVELOCI>();
		board.gameObject.SendMessage("Start");
		// The board shows the nickname followed by the formatted lap time.
		Assert.Equal("Luca 00.40.00", board.Tcircuito1.text);
	}
}
