using Xunit;

public class AdsTests : Session
{
	[Fact]
	public void TheBannerMovesAndTheNativeAdGoesAcrossMenuAndLevel()
	{
		// A tenth of a second is round(0.1 × 60) = 6 frames, in which the menu's scripts start.
		string output = Open("wait 0.1");
		Assert.Contains("ad: banner created 320x50 at TopLeft\nad: banner loaded\nad: banner shown\n", output);
		Assert.Contains("ad: native ad shown\n", output);
		output = Play("click GuiManager mainMenubtn PlayStoryMode");
		Assert.Contains("ad: banner destroyed\nad: banner created 320x50 at Top\nad: banner loaded\nad: banner shown\n", output);
		Assert.EndsWith("ad: native ad destroyed\n", output);
		output = Play("click GuiManager levelmanager Level4", "wait 4.1");
		Assert.EndsWith("ad: banner hidden\nad: native ad destroyed\n", output);
	}

	[Fact]
	public void TheInterstitialShowsAtLevelStartAndAgainAtPause()
	{
		string output = StartLevel(4) + Play("click TheCpu pause", "wait 0.5");
		Assert.Equal(2, Count(output, "ad: interstitial shown"));
		Assert.Equal(2, Count(output, "ad: interstitial loaded"));
	}
}
