/*
 * Runs the game through Host command scripts under xUnit and checks the status line, the recorded
 * engine state and the game's public fields. Each test builds its own Host, whose constructor
 * resets input, platform and screen. Within a test, state carries over from one Play call to the
 * next.
 */
using UnityEngine;
using Xunit;

public class Jobs
{
	Host host = new Host();

	/// <summary>
	/// Runs the lines in order against the same host and returns only the last status. Calling it
	/// with no lines throws.
	/// </summary>
	string Play(params string[] lines)
	{
		return System.Array.ConvertAll(lines, host.Run)[^1];
	}

	[Fact]
	public void KickOffAimsWithRisingIndicator()
	{
		Assert.True(host.top.cam1.enabled && !host.top.cam2.enabled);
		Assert.Matches("^shooting is expected to.. .* gosterge 4 ", Play("frame 40"));
		Assert.Contains("gosterge 0.1 ", Play("frame 2"));
	}

	[Fact]
	public void ShotKicksWithIndicatorPower()
	{
		Assert.Equal("shot... | force (1000, 250, 1000) | rig (5, 10.13, 4) | gosterge 0.5 | font 45 |  | sound", Play("frame 5", "shoot"));
		Assert.Contains("force (1000, 250, 1000)", Play("shoot"));
		Assert.True(host.top.cam2.enabled && !host.top.cam1.enabled);
	}

	[Fact]
	public void RigFollowsBall()
	{
		// The ball at (20, 3.13, 20) and the rig at (5, 10.13, 4) give an offset of (-15, 7, -16),
		// so a ball at (1, 2, 3) puts the rig at (-14, 9, -13).
		Assert.Contains("rig (-14, 9, -13)", Play("move 1 2 3", "frame 1"));
	}

	[Fact]
	public void MouseAndTiltCurveUntilAnOutcome()
	{
		Assert.Contains("(1015, 0, 1015)", Play("shoot", "frame 1", "mouse 600", "frame 1"));
		Assert.Contains("(1055, 0, 1055)", Play("android", "mouse 500", "tilt 0.2", "frame 1", "tilt -0.2", "frame 1"));
		Assert.Contains("(1055, 0, 1055)", Play("mouse 600", "trigger 0out", "frame 1", "mouse 400", "tilt 0.2", "frame 1"));
	}

	[Theory]
	[InlineData("trigger 90_1", "90 Gooooaaaallll", "alkis90")]
	[InlineData("trigger 80_1", "80 den gool", "alkis80")]
	[InlineData("trigger 70_1", "70 Gooaal", "alkis70")]
	[InlineData("trigger 0gol", "...... ;)", "hehehe")]
	[InlineData("trigger 0out", "Out...", "hehehe")]
	[InlineData("trigger Cubeses", "Goal post... :)", "direk vibrate")]
	[InlineData("collide eleman", "Goalkeeper.. ", "vibrate direk")]
	public void OutcomeShowsAndPlays(string command, string message, string asked)
	{
		string line = Play(command);
		Assert.StartsWith(message + " |", line);
		Assert.EndsWith("| " + asked, line);
		Assert.Equal(300, host.top.timer1);
	}

	[Fact]
	public void OnlyTheFirstOutcomeCountsButThePostAlways()
	{
		Assert.StartsWith("Goal post... :) | ", Play("trigger Cubeses", "trigger 90_1", "trigger 80_1", "trigger 70_1", "trigger 0gol", "trigger 0out", "collide eleman"));
		Assert.EndsWith("| direk vibrate", Play("trigger Cubeses"));
	}

	[Theory]
	[InlineData("frame 551", "frame 550", "Restart..?")]
	[InlineData("android", "frame 399", "Restart...?")]
	public void RoundEndsAfterTheShotWithTheBallFrozen(string before, string frames, string message)
	{
		// The round still runs after the given frame count and ends on the next frame: the 551st
		// after the shot on LinuxPlayer and the 400th on Android. The frames run before the shot
		// do not count.
		Assert.StartsWith("shot... | ", Play(before, "shoot", frames));
		Assert.StartsWith(message + " | ", Play("frame 1"));
		Assert.True(host.top.bittimi && host.top.rigidbody.isKinematic && !host.top.rigidbody.useGravity);
	}

	[Fact]
	public void RestartPutsTheBallBack()
	{
		Play("shoot", "move 1 2 3", "trigger 90_1", "frame 252", "tap 400 200");
		Assert.StartsWith("shooting is expected to.. | force (1000, 0, 1000) | rig (5, 10.13, 4) |", Play("frame 1"));
		Assert.True(!host.top.cam2.enabled && host.top.rigidbody.useGravity && !host.top.rigidbody.isKinematic);
		Assert.Equal(0, host.top.timer1 + host.top.golmesaj);
		// The x part reaches 2000 because AddForce here adds onto the velocity left from the first
		// shot.
		Assert.Contains("force (2000, ", Play("shoot"));
	}

	[Fact]
	public void QuitButtonEscapeAndQuitImageAskToQuit()
	{
		// A null quit message prints as empty, so "|  | " means no quit text and no recorded
		// requests.
		Assert.EndsWith("|  | ", Play("shoot", "tap 400 200", "tap 400 400"));
		Assert.False(host.top.cam1.enabled);
		Assert.EndsWith("| quit", Play("frame 551", "tap 400 400"));
		// The quit texture's inset is the 100 by 100 square at the origin, so (150, 50) misses it
		// and (50, 50) hits it.
		Assert.EndsWith("|  | ", Play("touch 150 50"));
		Assert.EndsWith("| Çıkış. | quit", Play("touch 50 50"));
		Assert.EndsWith("| quit", Play("android", "key Escape", "frame 1"));
	}

	[Fact]
	public void MenuKeyLoadsMenuOnAndroidOnly()
	{
		// Keys added stay held for the rest of the test, so the Android line below acts on the
		// Escape and Menu keys pressed here.
		Assert.EndsWith("|  | ", Play("key Escape", "key Menu", "frame 1"));
		Assert.EndsWith("| quit load menu", Play("android", "frame 1"));
	}

	[Theory]
	[InlineData(480, 25)]
	[InlineData(720, 35)]
	[InlineData(721, 45)]
	public void HudLabelIsWhiteAtTheBottomInAFontForTheScreen(int width, int size)
	{
		Assert.Contains("font " + size, Play("screen " + width + " 800", "frame 1"));
		Assert.Equal(size, GUI.skin.button.fontSize);
		Assert.Equal((new Rect(20, 700, width - 40, 750), "shooting is expected to.."), GUI.drawn);
		Assert.Equal(Color.white, GUI.skin.label.normal.textColor);
	}
}
