/*
 * Unit tests for the car, turntable, nickname and pause scripts. Each test adds a component to the
 * Scene and drives it through SendMessage callbacks, direct button methods or Scene.Play. It then
 * checks the shown text, ES2 saves, the loaded level or Time.timeScale.
 */
using UnityEngine;
using Xunit;

public class CarTests : Screen {

	[Fact]
	public void CarsStepBetweenTheThreeAndLiftTheCar() {
		var cars = Scene.Add<selezionauto>();
		// Three textures give car indices 0 to 2.
		cars.textures = new[] { new Texture(), new Texture(), new Texture() };
		cars.gameObject.SendMessage("Start");
		Assert.Equal("GalneRex", cars.nomeazienda.text);
		cars.avanti();
		Assert.Same(cars.textures[1], cars.rend.material.mainTexture);
		Assert.Equal("1", cars.tipoauto.text);
		Assert.Equal("SolraVex", cars.nomeazienda.text);
		// From index 1, the first call reaches 2 and the second must leave it there, so stepping
		// stops at the last car instead of wrapping.
		cars.avanti();
		cars.avanti();
		Assert.Equal("2", cars.tipoauto.text);
		Assert.Equal("ElroRex", cars.nomeazienda.text);
		// From 2, the steps pass 1 and 0 and the third is ignored, so the lower end is held too.
		cars.indietro();
		cars.indietro();
		cars.indietro();
		Assert.Same(cars.textures[0], cars.rend.material.mainTexture);
		Assert.Equal("0", cars.tipoauto.text);
		Assert.Equal(12f, cars.auto1.transform.position.y);
	}

	[Fact]
	public void TurntableTurnsWithGameTime() {
		var turntable = Scene.Add<ruotapedana>();
		Scene.Play(2f, turntable);
		// Two seconds of play must give 1.8 degrees, that is 0.9 degrees per second, compared to
		// three decimals.
		Assert.Equal(1.8f, turntable.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void NicknameIsSavedAndTheChosenTrackLoads() {
		// Choosing circuit 3 first saves the id that VARI reads. livello1 loads only after a
		// delay, so 1.1 seconds of play pass before level 6 is checked.
		Scene.Add<SELEZIONACIRCUITO>().selezionacircuito(3);
		var go = Scene.Add<VARI>();
		go.idauto.text = "2";
		go.nickname.text = "Luca";
		go.gameObject.SendMessage("Start");
		go.livello1();
		Scene.Play(1.1f, go);
		Assert.Equal(6, Application.loadedLevel);
		Assert.Equal("2", ES2.Load<string>("file.txt?tag=idauto"));
		Assert.Equal("Luca", ES2.Load<string>("file.txt?tag=nickname"));
	}

	[Fact]
	public void EmptyNicknameShowsTheAlertAndStays() {
		Scene.Add<SELEZIONACIRCUITO>().selezionacircuito(1);
		var go = Scene.Add<VARI>();
		go.gameObject.SendMessage("Start");
		Assert.False(go.sfondoallert.enabled);
		// With no nickname, 2 seconds of play show the alert text and background, and the level
		// stays 0.
		go.livello1();
		Scene.Play(2f, go);
		Assert.Equal("ATTENTION!! INSERT THE NICK NAME", go.T_messaggio.text);
		Assert.True(go.sfondoallert.enabled);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PanelAndMenuStopAndResumeGameTime() {
		var settings = Scene.Add<SettingVettura>();
		// Opening the panel or the menu sets timeScale to 0, and closing sets it back to 1.
		settings.apripannello();
		Assert.True(settings.settaggioauto.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		settings.ChiudiPannello();
		Assert.False(settings.settaggioauto.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		settings.apriMENU();
		Assert.Equal(0f, Time.timeScale);
		settings.ChiudiMENU();
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void LevelButtonsResumeTimeThenLoadOrQuit() {
		var levels = Scene.Add<VAIALIVELLO>();
		// timeScale is forced to 0 first, so the asserts show that both buttons restore it to 1
		// besides loading or quitting.
		Time.timeScale = 0;
		levels.livelloVAI(3);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Time.timeScale = 0;
		levels.ESCIGIOCO();
		Assert.True(Application.quit);
		Assert.Equal(1f, Time.timeScale);
	}
}
