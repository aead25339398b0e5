// The engine's part for one session of play: builds each screen as its scene would, runs its frames
// at a fixed frame time and goes from screen to screen by Application.loadedLevel, printing what
// each screen shows and what the engine was asked to do. The game's server is the stand-in.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using UnityEngine;
using UnityEngine.UI;

const int board = 2;   // the fast-laps board's level: no script names it
using var server = new GameServer();
HttpClient.DefaultProxy = new WebProxy(server.address);
Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;

while (true) {
	Console.WriteLine("== level " + Application.loadedLevel);
	switch (Application.loadedLevel) {
		case 0:   // the main menu: a language button, then Play
			var menu = Scene.Add<gioca>();
			Scene.Add<SalvaPreferenza>().salvalingua("INGLESE");
			menu.avvia();
			Frames(menu);
			break;
		case 24:   // the circuits
			var circuits = Scene.Add<SELEZIONACIRCUITO>();
			var labels = Start(Scene.Add<SELEZIONACIRCUITO_LINGUA>());
			Show(labels.T_SELEZIONACIRCUITO, labels.T_SELEZIONAEAVANTI, labels.T_PULSANTEAVANTI, labels.T_INDIETRO);
			circuits.avanti.interactable = false;
			circuits.selezionacircuito(1);
			Console.WriteLine("avanti interactable: " + circuits.avanti.interactable);
			circuits.avantiAuto();
			Frames(circuits);
			break;
		case 22:   // the car and the nickname; RICHIAMATIME fetches the record time
			var cars = Scene.Add<selezionauto>();
			cars.textures = new[] { new Texture { name = "car 0" }, new Texture { name = "car 1" }, new Texture { name = "car 2" } };
			var turntable = Scene.Add<ruotapedana>();
			var go = Scene.Add<VARI>();
			go.idauto = cars.tipoauto;
			Start(cars, turntable, go, Scene.Add<RICHIAMATIME>());
			Console.WriteLine("record time: " + RICHIAMATIME.temposerver1);
			foreach (var press in new Action[] { cars.avanti, cars.avanti, cars.indietro }) {
				press();
				Show(cars.tipoauto, cars.nomeazienda);
				Console.WriteLine("texture: " + cars.rend.material.mainTexture.name + ", car at height " + cars.auto1.transform.position.y);
			}
			go.nickname.text = "Luca";
			go.livello1();
			Frames(go, turntable);
			Console.WriteLine("turntable turned " + turntable.transform.eulerAngles.y + " degrees");
			break;
		case 4:   // track 1: three laps through INTERMEDIO and PARTENZA, then to the board through the menu
			var track = Scene.Add<SegnaIlGiro>();
			track.T_NUOVOGIROVEL = track.giroveloce;
			track.idcircuito = "1";
			var share = Scene.Add<CONDIVIDIFACEBOOK>();
			share.nomepista = "TRACK 1";
			Start(share, track);
			Cross(track, "PARTENZA");
			foreach (float lap in new[] { 45f, 50f, 47f }) {
				Scene.Play(lap / 2, track);
				Cross(track, "INTERMEDIO");
				Scene.Play(lap / 2, track);
				Cross(track, "PARTENZA");
				Show(track.ultimogiro, track.giroveloce, track.T_messaggiogirorecord);
				Console.WriteLine("share button shown: " + track.pulsantecondividi.activeSelf + ", push notifications: " + OneSignal.outbox.Count);
			}
			Console.WriteLine("push: " + ((System.Collections.Generic.Dictionary<string, string>)OneSignal.outbox[0]["contents"])["en"]);
			Played(track);
			Scene.Add<SettingVettura>().apriMENU();
			Scene.Add<VAIALIVELLO>().livelloVAI(board);
			break;
		case board:
			Show(Start(Scene.Add<SELEZIONACIRCUITIGIRIVELOCI>()).Tcircuito1);
			return;
		default:
			throw new InvalidOperationException("no screen for level " + Application.loadedLevel);
	}
}

// Start on each script, as before their first frame.
static T Start<T>(T script, params Component[] others) where T : Component {
	foreach (var each in others.Prepend(script)) {
		each.gameObject.SendMessage("Start");
	}
	return script;
}

// Frames until the screen asks for another level.
static void Frames(params Component[] scripts) {
	for (int level = Application.loadedLevel; level == Application.loadedLevel;) {
		Scene.Play(Scene.frameTime, scripts);
	}
	Played(scripts[0]);
}

static void Played(Component script) {
	Console.WriteLine("sounds: " + string.Join(", ", script.GetComponent<AudioSource>().played.Select(clip => clip.name)));
}

static void Cross(SegnaIlGiro track, string name) {
	track.gameObject.SendMessage("OnTriggerEnter", new GameObject(name).AddComponent<Collider>());
}

static void Show(params Text[] texts) {
	foreach (var text in texts) {
		Console.WriteLine(text.gameObject.name + ": " + (text.enabled ? text.text : "(hidden)"));
	}
}
