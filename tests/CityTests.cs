/*
 * Exercises the city scene from start to end: the splash, the money display, periodic saving,
 * pickups, the tow truck, police chases, the anti-roll bar, breakable posts, the jump button and
 * spinning objects. Each test moves time and input through Do, then reads the result from
 * Host.screen, Host.log, the money object and the car's Transform and Rigidbody. Tests that call
 * Restart check what comes back from PlayerPrefs, and the save test also reads PlayerPrefs.txt
 * directly.
 */
using UnityEngine;
using Xunit;

public class CityTests : Scene
{
	[Fact]
	public void Splash_fades_in_and_out_then_loads_the_city()
	{
		// Scene 0 holds the loadlevel splash.
		Host.LoadScene(0);
		GUITexture splash = Get<GUITexture>("loadlevel");
		Do("wait 1");
		Assert.Equal(1, splash.color.a);
		Do("wait 1.5");
		Assert.InRange(splash.color.a, 0.5f, 0.9f);
		// Frames are stepped by hand so that the elapsed Time.time can be measured. The fade-out
		// ends about 1 s after the 2.5 s already waited.
		float start = Time.time;
		while (Find("loadlevel") != null) Host.Frame(0.02f);
		Assert.InRange(Time.time - start, 0.9f, 1.1f);
		Assert.True(Shows("loadscreen"));
		Do("wait 0.1");
		Assert.True(Shows("Деньги: 1000 $"));
	}

	[Fact]
	public void Money_rounds_up_and_crystals_stay_in_range_with_the_icon_past_the_digits()
	{
		money.money1 = 12.2f;
		money.crystal1 = 5;
		Do("wait 0.02");
		// 12.2 is shown as 13, so the display rounds up, not to nearest.
		Assert.True(Shows("Деньги: 13 $"));
		// The icon's x grows with the digit count: 675 for 5, 690 for 50, and 710 for 1500, which
		// is shown capped at 999.
		Assert.Contains("Texture (675 7 35x30) GUIGarage_crystal", Host.screen);
		money.crystal1 = 50;
		Do("wait 0.02");
		Assert.Contains("Texture (690 7 35x30) GUIGarage_crystal", Host.screen);
		money.crystal1 = 1500;
		Do("wait 0.02");
		Assert.True(Shows("Алмазы: 999"));
		Assert.Contains("Texture (710 7 35x30) GUIGarage_crystal", Host.screen);
		// A negative count is shown as 0.
		money.crystal1 = -3;
		Do("wait 0.02");
		Assert.True(Shows("Алмазы: 0"));
	}

	[Fact]
	public void Progress_is_saved_every_4_5_seconds_and_restored_on_the_next_start()
	{
		Assert.Equal(1000, money.money1);
		Assert.Equal(0, money.crystal1);
		Assert.Equal(100, Controller.Benzin, 1);
		Near(new Vector3(581.5128f, -17, 1817.487f), Car.localPosition);
		money.money1 = 1234;
		money.crystal1 = 3;
		// 4.3 s is just under the 4.5 s save period, so nothing is saved yet. The next 0.2 s
		// crosses it.
		Do("move car01 600 -17 1800", "wait 4.3");
		Assert.False(Logged("Save_stats"));
		Do("wait 0.2");
		Assert.True(Logged("Save_stats"));
		Assert.Contains("coins\t1234", System.IO.File.ReadAllText("PlayerPrefs.txt"));
		// Zeroed so that a 1234 after Restart can only come from the saved data.
		money.money1 = 0;
		Restart();
		Assert.Equal(1234, money.money1);
		Assert.Equal(3, money.crystal1);
		Near(new Vector3(600, -17, 1800), Car.localPosition);
	}

	[Fact]
	public void An_empty_tank_gets_10_a_fallen_car_comes_back_at_minus_13_and_the_garage_saves_nothing()
	{
		// A saved tank of 0.5 comes back as 10.5, with 10 added. A saved height of -25 comes back
		// as -13.
		PlayerPrefs.SetFloat("car01_benzin", 0.5f);
		PlayerPrefs.SetFloat("car01posY", -25);
		Restart();
		Assert.Equal(10.5f, Controller.Benzin, 1);
		Assert.Equal(-13, Car.localPosition.y, 0);
		// With garage set, 5 s pass, more than one save period, yet no save is logged.
		Get<menugarage>("menu_garage").garage = true;
		Do("wait 5");
		Assert.False(Logged("Save_stats"));
	}

	[Fact]
	public void The_seven_cars_take_their_saved_positions_or_the_defaults_axis_by_axis()
	{
		// Only the saved axes change: car03 keeps its default Y and Z, car07 its default X and Y,
		// and car05, with nothing saved, stays at its default.
		PlayerPrefs.SetFloat("car03posX", 5);
		PlayerPrefs.SetFloat("car07posZ", 7);
		Restart();
		Near(new Vector3(5, -55.4569f, 281.831f), Find("car03").transform.localPosition);
		Near(new Vector3(1252.667f, -17.66305f, 7), Find("car07").transform.localPosition);
		Near(new Vector3(0, 0, 16.2f), Find("car05").transform.localPosition);
	}

	[Fact]
	public void Pickups_roll_gone_coin_or_crystal_and_only_cars_01_to_04_collect()
	{
		bool coin = false, crystal = false, gone = false;
		// Reloads scene 1 with seeds 0, 1, 2 and so on until each outcome has been met at least
		// once: a pickup removed, a coin and a crystal.
		for (int seed = 0; !(coin && crystal && gone); seed++)
		{
			UnityEngine.Random.seed = seed;
			Host.LoadScene(1);
			moneta[] pickups = { Get<moneta>("moneta1"), Get<moneta>("moneta2"), Get<moneta>("moneta3") };
			Do("wait 0.02");
			Collider other = Find("car05").AddComponent<Collider>();
			foreach (moneta pickup in pickups)
			{
				// random_chance splits the outcomes: 30 or less removes the pickup, 31 to 97 gives
				// a coin, and 98 or more gives a crystal.
				Assert.Equal(pickup.random_chance > 30, (bool)pickup);
				if (!pickup) { gone = true; continue; }
				Assert.Equal(pickup.random_chance >= 98, pickup.crystalmodel.active);
				Assert.Equal(pickup.random_chance <= 97, pickup.monetamodel.active);
				float before = money.money1, crystalsBefore = money.crystal1;
				// A trigger from car05 must not collect, and the pickup stays. The enter command
				// afterwards does collect it.
				pickup.gameObject.SendMessage("OnTriggerEnter", other);
				Do("wait 0.02");
				Assert.True(pickup);
				Do("enter " + pickup.gameObject.name);
				if (pickup.random_chance >= 98) { crystal = true; Assert.Equal(crystalsBefore + 1, money.crystal1); }
				else { coin = true; Assert.InRange(money.money1 - before, 40, 89); }
				Assert.False(pickup);
			}
		}
	}

	[Fact]
	public void Tow_truck_moves_the_car_for_100_then_reloads_for_60_seconds_and_hides_in_a_chase()
	{
		Assert.True(Shows("button_evacu"));
		// The tow costs 100 (1000 to 900), puts the car at a fixed spot and raises the hard ad
		// request.
		Do("tap 1200 220");
		Near(new Vector3(205, -16.8f, 1992), Car.localPosition);
		Assert.Equal(900, money.money1);
		Assert.True(rotator_reclam.reclam_on_hard);
		Do("wait 58.9");
		Assert.False(Shows("button_evacu"));
		Do("wait 0.2");
		Assert.True(Shows("button_evacu"));
		Do("activate ai", "wait 0.1");
		Assert.False(Shows("button_evacu"));
	}

	[Fact]
	public void Police_escape_pauses_the_game_until_confirmed_and_pays_100()
	{
		// The chase is started and car01 is then moved to the origin. The reward screen that
		// follows pauses time and disables the controller until the tap.
		Do("activate ai", "wait 0.1", "move car01 0 0 0", "wait 0.02");
		Assert.True(Shows("100 $"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Controller.enabled);
		Do("tap 710 470");
		// 1000 plus the 100 reward.
		Assert.Equal(1100, money.money1);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Controller.enabled);
		Do("wait 0.02");
		Assert.Null(Find("ai"));
	}

	[Theory]
	[InlineData("ai", true)]
	[InlineData("ai_b", false)]
	public void Police_arrest_after_5_close_slow_seconds_costs_500(string police, bool respawns)
	{
		// Ground height 0 matches the y of 0 used for the positions below.
		Host.groundHeight = 0;
		// The police object starts 20 away and is moved to 3 away once active, so it is close.
		Do("move car01 0 0 0", "move " + police + " 0 0 20", "activate " + police, "wait 0.1", "move " + police + " 0 0 3", "wait 3");
		// The car gets one frame at 3 m/s and is then stopped and put back, so it stays close and
		// slow. 4.9 s is not enough for the arrest, while 5.1 s is.
		Car.rigidbody.velocity = new Vector3(0, 0, 3);
		Do("wait 0.02");
		Car.rigidbody.velocity = Vector3.zero;
		Do("move car01 0 0 0", "wait 4.9");
		Assert.False(Shows("500 $"));
		Do("wait 0.2");
		Assert.True(Shows("500 $"));
		// The chase ends with the arrest screen: no icon, and hits can't open the wreck screen.
		Do("hit " + police + " 60", "hit " + police + " 60", "wait 0.02");
		Assert.False(Shows("img_police") || Shows("arestdestroy"));
		Do("tap 750 470");
		// 1000 minus the 500 fine.
		Assert.Equal(500, money.money1);
		// Only "ai" sends the car to the fixed spot; with "ai_b" it stays at the origin.
		Near(respawns ? new Vector3(281.6122f, -17.2343f, 2018.71f) : Vector3.zero, Car.localPosition);
	}

	[Fact]
	public void Police_wrecked_by_hits_pays_500()
	{
		// Hits totalling 100 leave 2 health, and the following hit of 51 is what ends the chase
		// with the reward.
		Do("activate ai_b", "wait 0.1", "hit ai_b 60", "hit ai_b 30", "hit ai_b 10");
		Assert.Equal(2, Get<ai_b>("ai_b").CurHealth);
		Assert.False(Shows("500 $"));
		Do("hit ai_b 51", "wait 0.02");
		Assert.True(Shows("500 $"));
		Do("tap 710 470", "wait 0.02");
		// 1000 plus the 500 reward.
		Assert.Equal(1500, money.money1);
		Assert.Null(Find("ai_b"));
	}

	[Fact]
	public void Anti_roll_bar_pushes_when_the_wheels_travel_differently()
	{
		Do("wait 0.02");
		Assert.Equal(0, Car.rigidbody.velocity.y);
		Transform right = Car.Find("wheelcol").Find("FR");
		// The force of 6000 acts on a mass of 1200 for one 0.02 s frame, which gives the 0.1
		// change in vertical speed.
		right.localPosition = right.localPosition + new Vector3(0, 0.5f, 0);
		Do("wait 0.02");
		// The left wheel travels (0.34 - 0.4) / 0.3 = -0.2, the right one is up: (1 + 0.2) × 5000.
		Assert.Equal(6000 / 1200f * 0.02f, Car.rigidbody.velocity.y, 3);
	}

	[Fact]
	public void A_post_falls_at_the_first_hit_with_a_looping_sound_and_goes_after_destroytime()
	{
		// The first hit gives the post a rigidbody and starts the looping DestroySound1. The
		// second hit must not replace that sound.
		Do("hit stolb_RB_Destroy 10");
		GameObject post = Find("stolb_RB_Destroy");
		Assert.True(post.rigidbody);
		AudioSource sound = post.transform.Find("DestroySound1").audio;
		Assert.True(sound.loop && sound.isPlaying);
		Do("hit stolb_RB_Destroy 10", "wait 4.9");
		Assert.Same(sound, post.transform.Find("DestroySound1").audio);
		Do("wait 0.2");
		// The post and its child sound go together once about 5 s have passed.
		Assert.Null(Find("stolb_RB_Destroy"));
		Assert.Null(Find("DestroySound1"));
	}

	[Fact]
	public void Jump_button_works_once_and_the_car_comes_back_to_the_ground()
	{
		// The jump gives an upward speed of 10 and hides its button, so it works once.
		Do("tap 20 20", "wait 0.02");
		Near(new Vector3(0, 10, 0), Car.rigidbody.velocity);
		Assert.False(Shows("btnTexture"));
		Do("wait 1");
		Assert.True(Car.position.y > -13);
		Do("wait 2");
		// 3 s later the car is back near its ground height of about -17, with no vertical speed
		// left.
		Assert.InRange(Car.position.y, -17.1f, -16.4f);
		Assert.Equal(0, Car.rigidbody.velocity.y);
	}

	[Fact]
	public void Spinning_and_facing_objects()
	{
		// Angles are read before and after 1 s: RotationHelper turns 10 degrees a second about X,
		// and Miss_check_rotate turns 50 about Y.
		float x = Find("RotationHelper").transform.localEulerAngles.x, y = Find("Miss_check_rotate").transform.localEulerAngles.y;
		Do("wait 1");
		Assert.Equal(x + 10, Find("RotationHelper").transform.localEulerAngles.x, 2);
		Assert.Equal(y + 50, Find("Miss_check_rotate").transform.localEulerAngles.y, 2);
		Transform ico = Find("ico_lookrotation").transform;
		// ico_lookrotation keeps its forward pointed at the car.
		Near((Car.position - ico.position).normalized, ico.forward);
	}
}
