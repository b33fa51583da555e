/*
 * Checks the garage purchases and the car's driving through the same Do commands. Costs are read
 * from money, parts from the active flags of the car's children, and handling from the values on
 * Controller. Tests end with Restart to show that each purchase is saved and restored. Speed is
 * the magnitude of the car's Rigidbody velocity, used to compare torque upgrades and the speed
 * limit.
 */
using UnityEngine;
using Xunit;

public class GarageTests : Scene
{
	static float Speed { get { return Car.rigidbody.velocity.magnitude; } }

	[Fact]
	public void Paint_costs_150_or_1_crystal_is_saved_and_the_applied_colour_shows_installed()
	{
		// 150 paid out of 1000 leaves 850, and the installed texture replaces the button of the
		// applied colour.
		Do("enter color_change", "tap 415 385", "wait 0.02");
		Material paint = Get<color_change>("color_change").car01mat;
		Assert.Equal(new Color(0, 0, 1), paint.color);
		Assert.Equal(850, money.money1);
		Assert.Contains("Texture (290 360 340x80) GUIAS_installed", Host.screen);
		Assert.DoesNotContain("Button (410 380 100x45) GUIAS_button1small", Host.screen);
		// A colour that costs a crystal, with none held, opens the shop and leaves the paint
		// unchanged.
		Do("tap 525 285", "wait 0.02");
		Assert.True(shop.shop_active);
		Assert.Equal(new Color(0, 0, 1), paint.color);
		Restart();
		Assert.Equal(new Color(0, 0, 1), Get<color_change>("color_change").car01mat.color);
	}

	[Fact]
	public void Tuning_parts_are_bought_removed_for_free_saved_and_restored()
	{
		GameObject spoiler = Car.Find("car01_spoiler").gameObject;
		Assert.False(spoiler.active);
		// The spoiler costs 900 (1000 to 100), and a second tap removes it with no refund.
		Do("enter tuning_change", "tap 440 330", "wait 0.02");
		Assert.True(spoiler.active);
		Assert.Equal(100, money.money1);
		Do("tap 440 330", "wait 0.02");
		Assert.False(spoiler.active);
		Assert.Equal(100, money.money1);
		// With 100 left, car01_truba is not bought and the shop opens instead.
		Do("tap 800 330", "wait 0.02");
		Assert.True(shop.shop_active);
		Assert.False(Car.Find("car01_truba").gameObject.active);
		shop.shop_active = false;
		money.crystal1 = 3;
		// The crystal version takes all 3 crystals.
		Do("tap 900 330", "wait 0.02");
		Assert.True(Car.Find("car01_truba_ex2").gameObject.active);
		Assert.Equal(0, money.crystal1);
		Restart();
		Assert.True(Car.Find("car01_truba").gameObject.active);
		Assert.False(Car.Find("car01_spoiler").gameObject.active);
	}

	[Fact]
	public void Suspension_and_wheel_sets_switch_the_driven_and_shown_wheels_and_are_restored()
	{
		// The suspension costs 150 and sets wheelcol to 0.06. The wheel set then costs 300 (850 to
		// 550).
		Do("enter trans_change", "tap 300 400", "wait 0.02");
		Assert.Equal(0.06f, Car.Find("wheelcol").localPosition.y, 3);
		Assert.Equal(850, money.money1);
		Do("tap 750 360", "wait 0.02");
		Assert.Equal(550, money.money1);
		Assert.True(Car.Find("car01wheel2").gameObject.active);
		Assert.False(Car.Find("car01wheel1").gameObject.active);
		// After the wheel set, the 1 transforms are the steered ones: a full right turn gives
		// FLWheelTransform1 30 degrees and leaves FLWheelTransform0 at 0.
		Assert.Same(Controller.FLWheelTransform1, Controller.FrontLeftWheelT);
		Do("drive 0 1", "wait 0.02");
		Assert.Equal(30, Controller.FLWheelTransform1.localEulerAngles.y, 2);
		Assert.Equal(0, Controller.FLWheelTransform0.localEulerAngles.y, 2);
		Restart();
		Assert.Equal(0.06f, Car.Find("wheelcol").localPosition.y, 3);
		Assert.Same(Controller.RRWheelTransform1, Controller.RearRightWheelT);
		Assert.True(Car.Find("car01wheel2").gameObject.active);
	}

	[Fact]
	public void Upgrades_set_torque_and_speed_refill_and_scale_fuel_and_stop_at_max()
	{
		Do("drive 1 0", "wait 1");
		// The stock speed after 1 s of throttle, kept as the baseline for the upgraded torque.
		float standardSpeed = Speed;
		Do("drive 0 0", "move car01 0 -17 0");
		Car.rigidbody.velocity = Vector3.zero;
		money.money1 = 5000;
		Do("enter upgrade_change", "tap 440 330", "wait 0.02");
		Assert.Equal(900, Controller.EngineTorque);
		Do("exit upgrade_change", "drive 1 0", "wait 1");
		Assert.True(Speed > standardSpeed * 1.4f);
		Do("drive 0 0", "enter upgrade_change", "tap 440 493", "wait 0.02");
		Assert.Equal(175, Controller.maxSpeed);
		Controller.Benzin = 20;
		// Two fuel purchases fill the tank from 20 to 100 and leave burn rates of 0.8 under gear
		// and 0.08 at idle.
		Do("tap 800 330", "wait 0.02", "tap 800 330", "wait 0.02");
		Assert.Equal(100, Controller.Benzin, 0);
		Assert.Equal(0.8f, Controller.Benzin_rate_gear, 4);
		Assert.Equal(0.08f, Controller.Benzin_rate_wait, 4);
		// Three more torque steps go from 900 to 1800, where MAX shows, and a further tap costs
		// nothing.
		Do("tap 440 330", "wait 0.02", "tap 440 330", "wait 0.02", "tap 440 330", "wait 0.02");
		Assert.Equal(1800, Controller.EngineTorque);
		Assert.True(Shows("MAX"));
		float left = money.money1;
		Do("tap 440 330", "wait 0.02");
		Assert.Equal(left, money.money1);
		// This tap turns on steeringWheelControl, and its label then reads КНОПКИ.
		Do("tap 800 470", "wait 0.02");
		Assert.True(Controller.steeringWheelControl);
		Assert.True(Shows("КНОПКИ"));
		Restart();
		Assert.Equal(1800, Controller.EngineTorque);
		Assert.Equal(175, Controller.maxSpeed);
		Assert.Equal(0.8f, Controller.Benzin_rate_gear, 4);
		Assert.True(Controller.steeringWheelControl);
	}

	[Fact]
	public void Driving_burns_fuel_at_the_gear_rate_under_throttle_and_the_idle_rate_without_and_steering_turns_either_way()
	{
		Vector3 start = Car.position;
		float fuel = Controller.Benzin;
		Do("drive 1 0", "wait 3");
		Assert.True(Vector3.Distance(start, Car.position) > 10);
		// 3 s of throttle burns about 3, so 1 a second. The 2 s of steering without throttle burns
		// 0.2, so 0.1 a second.
		Assert.Equal(fuel - 3, Controller.Benzin, 1);
		fuel = Controller.Benzin;
		Vector3 heading = Car.forward;
		Do("drive 0 1", "wait 1");
		// With Y up, a positive Y in the cross product means the heading turned right.
		Assert.True(Vector3.Cross(heading, Car.forward).y > 0.5f);
		heading = Car.forward;
		Do("drive 0 -1", "wait 1");
		Assert.True(Vector3.Cross(heading, Car.forward).y < -0.5f);
		Assert.Equal(fuel - 0.2f, Controller.Benzin, 2);
	}

	[Fact]
	public void No_torque_on_an_empty_tank_or_at_max_speed()
	{
		Controller.Benzin = 0.01f;
		Do("drive 1 0", "wait 0.1");
		// 0.01 runs out within the first frames and the tank stops at 0, not below. With no
		// torque, the speed holds for the next 1 s.
		Assert.Equal(0, Controller.Benzin);
		Assert.Equal(0, Controller.RearLeftWheel.motorTorque);
		float speed = Speed;
		Do("wait 1");
		Assert.Equal(speed, Speed, 3);
		Controller.Benzin = 50;
		Do("wait 0.02");
		Assert.Equal(600, Controller.RearRightWheel.motorTorque);
		// maxSpeed is in km/h, so dividing by 3.6 gives m/s, and 0.1 over that limit is enough to
		// cut the torque.
		Car.rigidbody.velocity = Car.forward * (Controller.maxSpeed / 3.6f + 0.1f);
		Do("wait 0.02");
		Assert.Equal(0, Controller.RearRightWheel.motorTorque);
	}

	[Fact]
	public void Buttons_steer_at_full_lock_the_steering_wheel_as_given()
	{
		// Half input on the buttons still steers the full 30 degrees. With steeringWheelControl,
		// the same 0.5 gives 15, and the shown wheel turns with it.
		Do("drive 0 0.5", "wait 0.02");
		Assert.Equal(30, Controller.FrontRightWheel.steerAngle);
		Controller.steeringWheelControl = true;
		Do("wait 0.02");
		Assert.Equal(15, Controller.FrontRightWheel.steerAngle);
		Assert.Equal(15, Controller.FrontRightWheelT.localEulerAngles.y, 2);
	}

	[Fact]
	public void Garage_freezes_the_car_and_shows_it_to_the_camera_and_the_city_button_restores_all()
	{
		Vector3 spot = Car.position;
		// The garage button freezes the car's scripts and physics, hides its sound and the mobile
		// GUI, parks it at the garage spot and points the camera at cargarage.
		Do("tap 1200 20", "wait 0.5");
		Assert.False(Controller.enabled);
		Assert.False(Get<evacuation>("car01").enabled);
		Assert.True(Car.rigidbody.isKinematic);
		Assert.False(Car.rigidbody.useGravity);
		Assert.False(Car.Find("EngineSound").gameObject.active);
		Assert.False(Find("mobileGUI").active);
		Near(new Vector3(989.29f, -16.1f, 697.23f), Car.localPosition);
		CamManager cam = Get<CamManager>("Main Camera");
		Assert.Same(Find("cargarage"), cam.target);
		Assert.Equal(0, cam.cameraChangeCount);
		Assert.False(Shows("button_camera"));
		// The city button raises the hard ad request and then returns the car to its old spot.
		Do("tap 500 660");
		Assert.True(rotator_reclam.reclam_on_hard);
		Do("wait 0.5");
		Near(spot, Car.position);
		Assert.True(Controller.enabled && Get<evacuation>("car01").enabled);
		Assert.False(Car.rigidbody.isKinematic);
		Assert.True(Car.Find("CrashSound").gameObject.active && Find("mobileGUI").active);
		Assert.Same(Find("car01"), cam.target);
		Assert.True(Shows("button_camera"));
	}

	[Fact]
	public void Camera_follows_the_car_from_behind_at_6_and_the_button_steps_the_view()
	{
		Transform cam = Find("Main Camera").transform;
		Near(Car.position - Car.forward * 6 + Vector3.up * 2, cam.position);
		Near((Car.position - cam.position).normalized, cam.forward);
		// One tap moves the camera 6 in front of the car, and a second tap brings
		// cameraChangeCount back to 0.
		Do("tap 1200 120", "wait 0.02");
		Near(Car.position + Car.forward * 6 + Vector3.up * 2, cam.position);
		Do("tap 1200 120", "wait 0.02");
		Assert.Equal(0, Get<CamManager>("Main Camera").cameraChangeCount);
	}
}
