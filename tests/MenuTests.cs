/*
 * Unit tests for the menu, language, circuit choice, sponsor, leaderboard, slider label and login
 * dialog scripts. Each test adds a component to the Scene, triggers Start, OnDestroy or a button
 * method, and checks labels, ES2 saves, audio played, opened pages or the loaded level. Delayed
 * scene loads are checked by playing game time past the delay.
 */
using System;
using System.IO;
using System.Reflection;
using UIWidgets;
using UIWidgetsSamples;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Screen {

	[Fact]
	public void ChosenLanguageShowsOnTheCircuitScreen() {
		// The language is saved through SalvaPreferenza, and the circuit screen then shows English
		// labels.
		Scene.Add<SalvaPreferenza>().salvalingua("INGLESE");
		var labels = Scene.Add<SELEZIONACIRCUITO_LINGUA>();
		labels.gameObject.SendMessage("Start");
		Assert.Equal("SELECT TRACK", labels.T_SELEZIONACIRCUITO.text);
		Assert.Equal(">>GO BACK", labels.T_INDIETRO.text);
	}

	[Fact]
	public void PlayLoadsTheCircuitsAfterTheClickSoundAndQuitQuits() {
		var menu = Scene.Add<gioca>();
		menu.avvia();
		// The click clip plays at once, before any level change.
		Assert.Equal(new[] { menu.vaudio }, menu.GetComponent<AudioSource>().played);
		Scene.Play(1.1f, menu);
		// After 1.1 seconds nothing has loaded yet, but after 1.3 seconds level 24 has, so the
		// delay falls between those two times.
		Assert.Equal(0, Application.loadedLevel);
		Scene.Play(0.2f, menu);
		Assert.Equal(24, Application.loadedLevel);
		menu.ESCI();
		Assert.True(Application.quit);
	}

	[Fact]
	public void SiteButtonOpensTheDefaultPage() {
		Scene.Add<VAIADURL>().classifica();
		Assert.Equal("http://www.gamestudio.example/FORMULAMAX/default.aspx", Application.openedURL);
	}

	[Fact]
	public void SponsorScreenLoadsItsLevels() {
		var sponsor = Scene.Add<SPONSOR>();
		sponsor.avvia();
		Assert.Equal(new[] { sponsor.vaudio }, sponsor.GetComponent<AudioSource>().played);
		// The sponsor's delayed load lands on level 27 within 1.1 seconds, while livello1(n) loads
		// level n at once.
		Scene.Play(1.1f, sponsor);
		Assert.Equal(27, Application.loadedLevel);
		sponsor.livello1(5);
		Assert.Equal(5, Application.loadedLevel);
		sponsor.ESCI();
		Assert.True(Application.quit);
	}

	[Fact]
	public void SponsorLabelsAreItalian() {
		// The Italian choice is written straight into the lingua tag instead of going through
		// SalvaPreferenza.
		ES2.Save("ITALIANO", "file.txt?tag=lingua");
		var labels = Scene.Add<SPONSOR_LINGUA>();
		labels.gameObject.SendMessage("Start");
		Assert.Equal(">>INDIETRO", labels.T_INDIETRO.text);
	}

	[Fact]
	public void ChosenCircuitEnablesGoAndLoadsTheCars() {
		var circuits = Scene.Add<SELEZIONACIRCUITO>();
		// The button starts disabled, so the assert shows that selezionacircuito enables it as
		// well as saving the id.
		circuits.avanti.interactable = false;
		circuits.selezionacircuito(2);
		Assert.True(circuits.avanti.interactable);
		Assert.Equal(2, ES2.Load<int>("file.txt?tag=idcircuito"));
		circuits.avantiAuto();
		Assert.Equal(new[] { circuits.vaudio }, circuits.GetComponent<AudioSource>().played);
		Scene.Play(1.1f, circuits);
		Assert.Equal(22, Application.loadedLevel);
	}

	[Fact]
	public void CircuitLabelsAreItalian() {
		ES2.Save("ITALIANO", "file.txt?tag=lingua");
		var labels = Scene.Add<SELEZIONACIRCUITO_LINGUA>();
		labels.gameObject.SendMessage("Start");
		Assert.Equal("SELEZIONA CIRCUITO E CLICCA SU AVANTI", labels.T_SELEZIONAEAVANTI.text);
		Assert.Equal("AVANTI", labels.T_PULSANTEAVANTI.text);
	}

	[Fact]
	public void LeaderboardButtonOpensTheCircuitsBoard() {
		var board = Scene.Add<VAIACLASSIFICA_ID>();
		// The circuit id ends up in the query string of the leaderboard page.
		board.idcircuito = 3;
		board.classifica();
		Assert.Equal("http://www.gamestudio.example/FORMULAMAX/classifica.aspx?idcircuito=3", Application.openedURL);
	}

	[Fact]
	public void FailedBoardRequestIsLoggedAndLeavesTheText() {
		// Proxy sends requests to a free local port with nothing listening, so the board request
		// fails.
		Proxy("http://127.0.0.1:" + GameServer.FreePort());
		var board = Scene.Add<SELEZIONACIRCUITIGIRIVELOCI>();
		board.Tcircuito1.text = "board";
		// The console writer is swapped so the test can read the logged error, then restored
		// before asserting.
		var stdout = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		board.gameObject.SendMessage("Start");
		Console.SetOut(stdout);
		Assert.StartsWith("WWW Error: ", log.ToString());
		// Because the request failed, the text set before Start must still be there.
		Assert.Equal("board", board.Tcircuito1.text);
	}

	[Fact]
	public void SliderLabelFollowsTheValueUntilDestroyed() {
		var label = Scene.Add<CenteredSliderLabel>();
		var slider = label.GetComponent<CenteredSlider>();
		slider.Value = 4;
		label.gameObject.SendMessage("Start");
		Assert.Equal("4", Label(label).text);
		// A change after Start still updates the label, but once OnDestroy has run a later value
		// no longer reaches it.
		slider.Value = -2;
		Assert.Equal("-2", Label(label).text);
		label.gameObject.SendMessage("OnDestroy");
		slider.Value = 7;
		Assert.Equal("-2", Label(label).text);
	}

	static Text Label(CenteredSliderLabel label) {
		// The label is read by reflection from a non-public field; if that field is renamed,
		// GetField returns null and this call throws.
		return (Text)typeof(CenteredSliderLabel).GetField("label", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(label);
	}

	[Fact]
	public void RefreshEmptiesTheLoginAndValidateNeedsBoth() {
		var login = Scene.Add<DialogInputHelper>();
		login.Username.text = "luca";
		login.Password.text = "pw";
		login.Refresh();
		// Concatenating both texts checks in one assert that Refresh emptied each field.
		Assert.Equal("", login.Username.text + login.Password.text);
		// Surrounding spaces are accepted here, while an all-space username fails below, so
		// emptiness is judged on trimmed text.
		login.Username.text = " luca ";
		login.Password.text = "pw";
		Assert.True(login.Validate());
	}

	[Fact]
	public void ValidateSelectsTheFirstEmptyField() {
		var login = Scene.Add<DialogInputHelper>();
		login.Username.text = "  ";
		Assert.False(login.Validate());
		// A failed Validate selects the first blank field: the username first, then the password
		// once the username is filled.
		Assert.Same(login.Username, Selectable.selected);
		login.Username.text = "luca";
		Assert.False(login.Validate());
		Assert.Same(login.Password, Selectable.selected);
	}
}
