// MenuPage's later-version panels: Tween_GameMode and Tween_Credits open and close over the AlphaScript backdrop.
using UnityEngine;
using Xunit;

public class PanelTests
{
	/// <summary>
	/// Each row names the tween object, its open and close messages, and the panel and close button
	/// it scales.
	/// </summary>
	[Theory]
	[InlineData("Tween_GameMode", "GameMode_In", "GameMode_Out", "Panel_GameMode", "Btn_CloseGameMode")]
	[InlineData("Tween_Credits", "Packs_In", "Packs_Out", "Panel_Credits", "Btn_CloseCredits")]
	public void APanelOpensOverTheBackdropAndClosesWithIt(string obj, string open, string close, string panel, string button)
	{
		MenuPage.classicMode = false;
		Game.Start("MenuPage");
		// ModPop starts playing only for the game-mode panel.
		Game.Do("wait 0.5\nsend " + obj + " " + open);
		if (obj == "Tween_GameMode")
			Assert.Contains("playing", Game.Show("ModPop"));
		Game.Do("wait 0.1");
		// 0.1 s in, the backdrop is mid-fade: on, with alpha between 0.1 and 0.8.
		Assert.Matches("image=on alpha=0\\.[1-8]", Game.Show("AlphaBG"));
		Game.Do("wait 2");
		// After 2 s the backdrop is at 0.95 and the panel and its button are at full scale.
		Assert.Contains("image=on alpha=0.95", Game.Show("AlphaBG"));
		Assert.Contains("scale=(1, 1, 1)", Game.Show(panel));
		Assert.Contains("scale=(1, 1, 1)", Game.Show(button));
		Game.Do("send " + obj + " " + close + "\nwait 1");
		// Closing turns the backdrop off and shrinks the panel and button to (0, 0, 1).
		Assert.Contains("image=off alpha=0", Game.Show("AlphaBG"));
		Assert.Contains("scale=(0, 0, 1)", Game.Show(panel));
		Assert.Contains("scale=(0, 0, 1)", Game.Show(button));
	}
}
