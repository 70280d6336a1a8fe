using UnityEngine;
using Xunit;

// DataHandler and the engine's clock are static: each test sets them afresh, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	/// <summary>
	/// Restores the run's starting values; the Advance also sets deltaTime to 0.02 seconds, on
	/// which the wheel test's expected turn rests.
	/// </summary>
	public GameTests() {
		DataHandler.TruckHealth = 1;
		DataHandler.RemainingFuel = 1;
		DataHandler.StartFuelDraining = false;
		DataHandler.GameOver = false;
		DataHandler.GamePause = false;
		Time.Advance(0.02f);
	}

	static T Add<T>(string name, Vector3 position = new Vector3()) where T : Component, new() {
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = position;
		return gameObject.AddComponent<T>();
	}

	[Fact]
	public void AdOnLoadHidesTheBannerAndBackgroundAds() {
		// The bridge is one static instance shared by all tests, so its fields are set back first.
		ExternalInterfaceHandler.Instance.BannerShown = true;
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;

		Add<AdOnLoad>("level").gameObject.SendMessage("Start");

		Assert.False(ExternalInterfaceHandler.Instance.BannerShown);
		Assert.Equal(eEXTERNAL_BackGround_FullAds.Deactivate, ExternalInterfaceHandler.Instance.ExternalBackGroundAds);
	}

	[Fact]
	public void StarIsCollectedWhileTheRunIsLive() {
		PlayAreaManager hud = Add<PlayAreaManager>("hud");
		hud._StarText = hud.gameObject.AddComponent<GUIText>();
		GameObject effect = new GameObject("effect");
		effect.SetActive(false);
		Add<ParticleManager>("particles")._StarEffect = effect;
		GameObject catcher = Add<CollectableDetector>("catcher").gameObject;
		BoxCollider star = Add<BoxCollider>("star", new Vector3(7, 2, 0));

		catcher.SendMessage("OnTriggerEnter", star);

		Assert.False(star.gameObject.activeSelf);
		Assert.True(effect.activeSelf);
		Assert.Equal(7, effect.transform.position.x);
		Assert.Equal("1", hud._StarText.text);

		// Once the run is over, a touching star stays active and the count stays at 1.
		DataHandler.GameOver = true;
		star.gameObject.SetActive(true);
		catcher.SendMessage("OnTriggerEnter", star);
		Assert.True(star.gameObject.activeSelf);
		Assert.Equal("1", hud._StarText.text);
	}

	[Fact]
	public void ScoreIsTheFurthestDistanceFromTheStart() {
		PlayAreaManager hud = Add<PlayAreaManager>("hud");
		hud._ScoreText = hud.gameObject.AddComponent<GUIText>();
		// Starting at x 10, reaching 60 shows 50, and falling back to 40 keeps the furthest, 50.
		ScoreHandler score = Add<ScoreHandler>("truck", new Vector3(10, 0, 0));
		score.gameObject.SendMessage("Start");
		Assert.NotNull(ScoreHandler.Instance);

		score.transform.position = new Vector3(60, 0, 0);
		score.gameObject.SendMessage("Update");
		Assert.Equal("50", hud._ScoreText.text);

		score.transform.position = new Vector3(40, 0, 0);
		score.gameObject.SendMessage("Update");
		Assert.Equal("50", hud._ScoreText.text);

		// After the reset at x 40, reaching 45 shows 5.
		score.ResetScore();
		score.transform.position = new Vector3(45, 0, 0);
		score.gameObject.SendMessage("Update");
		Assert.Equal("5", hud._ScoreText.text);
	}

	[Fact]
	public void WheelTurnsByRpmAndSitsOnHardGround() {
		BoxCollider ground = Add<BoxCollider>("ground", new Vector3(500, -5, 0));
		ground.size = new Vector3(100, 10, 100);
		ground.gameObject.layer = 12;
		WheelCollider collider = Add<WheelCollider>("wheel collider", new Vector3(500, 0.6f, 0));
		collider.rpm = 120;
		collider.radius = 0.5f;
		collider.suspensionDistance = 0.3f;
		WheelController wheel = Add<WheelController>("wheel");
		wheel._WheelCollider = collider;
		wheel.gameObject.SendMessage("Start");

		// 120 rpm is 720 degrees a second, so the 0.02-second frame gives 14.4, expected as
		// negative; the ground's top is at -5 + 10/2 = 0, so radius 0.5 puts the wheel at 0.5.
		wheel.gameObject.SendMessage("Update");
		Assert.Equal(-14.4f, wheel.transform.eulerAngles.z, 3);
		Assert.Equal(0.5f, wheel.transform.position.y, 3);

		// With the ground off layer 12, the expected 0.3 equals the collider's 0.6 less its 0.3
		// suspension distance.
		ground.gameObject.layer = 0;
		wheel.gameObject.SendMessage("Update");
		Assert.Equal(0.3f, wheel.transform.position.y, 3);
	}

	[Fact]
	public void HitsLowerHealthOncePerTenthOfASecondAndEndTheRunAtZero() {
		GameObject truck = Add<CarDamageHandler>("truck").gameObject;
		BoxCollider rock = Add<BoxCollider>("rock");
		truck.SendMessage("Start");
		Assert.NotNull(CarDamageHandler.Instance);

		// The first hit takes 0.05; one 0.05 seconds later is ignored, one after a further 0.06
		// seconds counts.
		truck.SendMessage("OnTriggerEnter", rock);
		Time.Advance(0.05f);
		truck.SendMessage("OnTriggerEnter", rock);
		Assert.Equal(0.95f, DataHandler.TruckHealth, 4);

		Time.Advance(0.06f);
		truck.SendMessage("OnTriggerEnter", rock);
		Assert.Equal(0.9f, DataHandler.TruckHealth, 4);

		// A 0.05 hit on 0.02 health stops at 0 and ends the run.
		DataHandler.TruckHealth = 0.02f;
		Time.Advance(0.11f);
		truck.SendMessage("OnTriggerEnter", rock);
		Assert.Equal(0, DataHandler.TruckHealth);
		Assert.True(DataHandler.GameOver);
	}

	[Fact]
	public void FuelDrainsUntilAnEmptyTankStopsTheTruck() {
		FuelHandler fuel = Add<FuelHandler>("truck");
		Rigidbody body = fuel.gameObject.AddComponent<Rigidbody>();
		fuel.gameObject.SendMessage("Start");
		// PlayAreaManager's Start sets StartFuelDraining before the first drain.
		Add<PlayAreaManager>("hud").gameObject.SendMessage("Start");

		// A half-second frame takes 0.01; a paused frame takes nothing.
		Time.Advance(0.5f);
		fuel.gameObject.SendMessage("Update");
		Assert.Equal(0.99f, DataHandler.RemainingFuel, 4);
		DataHandler.GamePause = true;
		fuel.gameObject.SendMessage("Update");
		Assert.Equal(0.99f, DataHandler.RemainingFuel, 4);

		DataHandler.GamePause = false;
		// With the tank nearly empty, speed 0.5 keeps the run going, while 0.4 ends it and empties
		// the tank.
		DataHandler.RemainingFuel = 0.001f;
		body.velocity = new Vector3(0.5f, 0, 0);
		fuel.gameObject.SendMessage("Update");
		Assert.False(DataHandler.GameOver);
		body.velocity = new Vector3(0.4f, 0, 0);
		fuel.gameObject.SendMessage("Update");
		Assert.True(DataHandler.GameOver);
		Assert.Equal(0, DataHandler.RemainingFuel);

		Assert.NotNull(FuelHandler.Instance);
		FuelHandler.Instance.ResetFuel();
		Assert.Equal(1, DataHandler.RemainingFuel);
	}
}
