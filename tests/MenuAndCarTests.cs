using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time over the scripts' static state.
public class MenuAndCarTests
{
	readonly StringWriter output = new StringWriter();

	public MenuAndCarTests()
	{
		PlayerPrefs.DeleteAll();
		Menu_GUI.isAboutPress = false;
		Application.quit = false;
		Console.SetOut(output);
	}

	[Fact]
	public void BestTimeShowsStoredSecondsAsHoursMinutesSeconds()
	{
		PlayerPrefs.SetInt("time", 10 * 3600 + 9 * 60 + 10);
		Game.Build();
		Assert.Equal("10:09:10", Game.menu.bestTime.text);
	}

	[Fact]
	public void PlayShowsAnAdAndLoadsLevelOne()
	{
		Game.Build();
		Game.Play("touch 50 25");
		Assert.Equal("showAdMobAd: no ad shown (stand-in)\nLoadLevel 1\n", output.ToString().Replace("\r", ""));
	}

	[Fact]
	public void SettingsIgnoreMenuPressesUntilBack()
	{
		Game.Build();
		Game.Play("touch 150 25");
		Assert.True(Menu_GUI.isAboutPress);
		Assert.Contains("showAdMobAd", output.ToString());
		Game.Play("touch 50 25");
		Assert.DoesNotContain("LoadLevel", output.ToString());
		Game.Play("touch 50 125");
		Assert.False(Menu_GUI.isAboutPress);
		Game.Play("touch 50 25");
		Assert.Contains("LoadLevel 1", output.ToString());
	}

	[Fact]
	public void RateAndMoreOpenTheirPages()
	{
		Game.Build();
		Game.Play("touch 250 25");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output.ToString());
		Game.Play("touch 350 25");
		Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=", output.ToString());
	}

	[Fact]
	public void SaveValueWritesBackTheSensitivityReadAtStart()
	{
		Game.Build();
		Game.Play("save");
		Assert.Equal(50, PlayerPrefs.GetInt("sonsitivity", 0));
		PlayerPrefs.SetInt("sonsitivity", 7);
		Game.Build();
		PlayerPrefs.SetInt("sonsitivity", 0);
		Game.Play("save");
		Assert.Equal(7, PlayerPrefs.GetInt("sonsitivity", 0));
	}

	[Fact]
	public void SoundFlipsSoundOnSwapsTheImageAndSaves()
	{
		Game.Build();
		var sound = Game.sound;
		Assert.Same(sound.buttonTex[1], sound.guiTexture.texture);
		Game.Play("touch 450 25");
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Same(sound.buttonTex[0], sound.guiTexture.texture);
		Assert.Contains("SoundOn=True", File.ReadAllText("PlayerPrefs.txt"));
		Game.Play("touch 450 25");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Same(sound.buttonTex[1], sound.guiTexture.texture);
		Assert.Contains("SoundOn=False", File.ReadAllText("PlayerPrefs.txt"));
	}

	[Fact]
	public void ClickSoundPlaysOnlyWhileSoundIsOn()
	{
		PlayerPrefs.SetString("SoundOn", "True");
		Game.Build();
		Game.Play("touch 50 25");
		Assert.Contains("PlayOneShot click", output.ToString());
		output.GetStringBuilder().Clear();
		Game.Play("touch 450 25");
		Assert.Contains("PlayOneShot click", output.ToString());
		output.GetStringBuilder().Clear();
		Game.Play("touch 50 25");
		Assert.DoesNotContain("PlayOneShot", output.ToString());
	}

	[Fact]
	public void EscapeQuits()
	{
		Game.Build();
		Game.Play("key Escape");
		Assert.True(Application.quit);
	}

	[Fact]
	public void BrakeButtonAndHeldYBrakeTheCarOnTheRoot()
	{
		Game.Build();
		Assert.False(Game.car.braked);
		Game.Play("touch 150 125");
		Assert.True(Game.car.braked);
		Game.Build();
		Game.Play("key Y");
		Assert.True(Game.car.braked);
	}

	[Fact]
	public void EditorMouseClickOnPlayLoadsLevelOne()
	{
		Game.Build(RuntimePlatform.WindowsEditor);
		Game.Play("click 50 25");
		Assert.Contains("LoadLevel 1", output.ToString());
	}

	[Fact]
	public void WheelTypeCastKeepsItsRole()
	{
		foreach (wheelType type in Enum.GetValues<wheelType>())
			Assert.Equal(type.ToString(), ((wheelTypes)type).ToString());
	}
}
