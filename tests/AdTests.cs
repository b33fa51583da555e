/*
 * Drives the ad features of the scene through Do commands and checks them by what is on screen, by
 * the money and crystal counts, and by the lines gathered in Host.log. The video and interstitial
 * constants are the log lines that mark a shown ad. The reward test reads a starting balance of
 * 1000 money and no crystals. Until a test issues "ads on", rewards pay nothing and no video is
 * logged.
 */
using UnityEngine;
using Xunit;

public class AdTests : Scene
{
	const string video = "AdColony: video shown";
	const string interstitial = "AdmobVNTIS_Interstitial: interstitial shown";

	[Fact]
	public void Shop_opens_when_money_is_short_pauses_and_its_videos_reward_only_with_ads()
	{
		// With only 100, the tap opens the shop rather than buying anything, and the shop stops
		// time.
		money.money1 = 100;
		Do("enter color_change", "tap 415 285", "wait 0.02");
		Assert.True(Shows("Магазин"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shows("НЕДОСТУПНО"));
		// Both reward buttons are tapped while ads are off, so nothing may change.
		Do("tap 440 335", "tap 800 335", "wait 0.02");
		Assert.Equal(100, money.money1);
		Assert.Equal(0, money.crystal1);
		Assert.False(Logged(video));
		Do("ads on", "wait 0.02");
		Assert.True(Shows("СМОТРЕТЬ"));
		Do("tap 440 335", "wait 0.02");
		Assert.Equal(1, money.crystal1);
		Do("tap 800 335", "wait 0.02");
		// The money video adds 300: 100 before, 400 after. The crystal video before it added 1.
		Assert.Equal(400, money.money1);
		// Two video lines, one for each paid reward.
		Assert.Equal(2, Host.log.FindAll(l => l.StartsWith(video)).Count);
		Do("tap 950 170", "wait 0.02");
		Assert.False(Shows("Магазин"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Reward_requests_are_cleared_and_pay_only_with_a_video_available()
	{
		rotator_reclam.reclam_money_on = true;
		rotator_reclam.reclam_briliant_on = true;
		rotator_reclam.reclam_video_on = true;
		Do("wait 0.02");
		// Every request flag is cleared within one frame, whether it paid or not.
		Assert.False(rotator_reclam.reclam_money_on || rotator_reclam.reclam_briliant_on || rotator_reclam.reclam_video_on);
		Assert.Equal(1000, money.money1);
		Assert.Equal(0, money.crystal1);
		Assert.False(Logged(video));
		Do("ads on");
		rotator_reclam.reclam_video_on = true;
		Do("wait 0.02");
		Assert.True(Logged(video));
		// The video request shows a video but leaves money at 1000, so that flag pays nothing by
		// itself.
		Assert.Equal(1000, money.money1);
	}

	// Easy rolls 0..4: 1 a video, 3 an interstitial. Hard rolls 0..2: 1 a video, 2 an interstitial.
	[Theory]
	[InlineData(5, 1, 3)]
	[InlineData(3, 1, 2)]
	public void Ad_rolls_show_a_video_or_an_interstitial_by_their_numbers(int rolls, int videoRoll, int interstitialRoll)
	{
		Do("ads on");
		for (int roll = 0; roll < rolls; roll++)
		{
			int seed = 0;
			for (UnityEngine.Random.seed = seed; UnityEngine.Random.Range(0, rolls) != roll; UnityEngine.Random.seed = ++seed) { }
			// The search consumed one number, so seeding again makes the next Range(0, rolls) give
			// this roll, provided it is the first draw after seeding.
			UnityEngine.Random.seed = seed;
			Host.log.Clear();
			// Five rolls go with the easy flag and three with the hard one, matching the two
			// InlineData rows.
			if (rolls == 5) rotator_reclam.reclam_on_easy = true;
			else rotator_reclam.reclam_on_hard = true;
			Do("wait 0.02");
			Assert.False(rotator_reclam.reclam_on_easy || rotator_reclam.reclam_on_hard);
			Assert.Equal(roll == videoRoll, Logged(video));
			Assert.Equal(roll == interstitialRoll, Logged(interstitial));
		}
	}

	[Fact]
	public void Banner_demo_objects_call_the_plugin_and_show_a_toast()
	{
		Do("click clickToShowBanner", "click clickToShowMarginAndThenAlign", "click clickToHideBanner");
		Assert.Equal(new[] {
			"AdmobMIRETRA: banner shown",
			"AndroidJavaObject admob.admob(You've just clicked showBanner, 0)",
			"AdmobMIRETRA: banner margins 0.1, 0",
			"AdmobMIRETRA: banner rules ALIGN_PARENT_BOTTOM",
			"AndroidJavaObject admob.admob(You've just clicked margin&align, 0)",
			"AdmobMIRETRA: banner hidden",
			"AndroidJavaObject admob.admob(You've just clicked hideBanner, 0)" }, Host.log);
	}

	[Fact]
	public void Margins_and_rules_do_nothing_without_a_banner_object()
	{
		// Without AdmobMIRETRA the clicks log nothing at all, not even the toast lines they write
		// when the banner object exists.
		Object.Destroy(Find("AdmobMIRETRA"));
		Do("wait 0.02", "click clickToShowMargin", "click clickToShowRules", "click clickToShowMarginAndThenAlign");
		Assert.Empty(Host.log);
	}

	[Fact]
	public void Interstitial_demo_shows_the_toast_when_the_ad_opens()
	{
		Do("click clicktoloadinterstitial");
		Assert.Equal(new[] {
			"AdmobMIRETRA_Interstitial: interstitial shown",
			"AndroidJavaObject admob.admob(this text show when AdOpened, 1)" }, Host.log);
	}
}
