using System;
using UnityEngine;

// Plays the engine's part for one short run: builds the level in code, sends Start, then plays
// frames, moving the truck as physics would, and prints what the player would see.
public static class Program {

	static GameObject Make(string name, float x, float y) {
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, 0);
		return gameObject;
	}

	public static void Main() {
		GameObject ground = Make("Ground", 50, -5);
		ground.layer = 12;
		ground.AddComponent<BoxCollider>().size = new Vector3(1000, 10, 10);

		GameObject hud = Make("PlayArea", 0, 0);
		PlayAreaManager playArea = hud.AddComponent<PlayAreaManager>();
		playArea._ScoreText = hud.AddComponent<GUIText>();
		playArea._StarText = hud.AddComponent<GUIText>();
		hud.AddComponent<ParticleManager>()._StarEffect = Make("StarEffect", 0, 0);
		hud.AddComponent<AdOnLoad>();

		GameObject truck = Make("Truck", 0, 1);
		truck.AddComponent<CarController>();
		Rigidbody body = truck.AddComponent<Rigidbody>();
		truck.AddComponent<CarDamageHandler>();
		truck.AddComponent<FuelHandler>();
		truck.AddComponent<ScoreHandler>();
		// Stars meet only the collector's trigger, rocks only the truck's.
		GameObject collector = Make("StarCollector", 0, 1);
		collector.AddComponent<CollectableDetector>();

		// As in a level, the collider stays apart from the wheel that the controller moves.
		GameObject wheel = Make("Wheel", 0, 0);
		WheelCollider wheelCollider = Make("WheelCollider", 0, 0.6f).AddComponent<WheelCollider>();
		wheelCollider.radius = 0.5f;
		wheelCollider.suspensionDistance = 0.3f;
		wheelCollider.rpm = 200;
		wheel.AddComponent<WheelController>()._WheelCollider = wheelCollider;

		GameObject[] scene = { hud, truck, wheel };
		foreach (GameObject gameObject in scene) {
			gameObject.SendMessage("Start");
		}
		Console.WriteLine("Banner ad shown: {0}, background ads: {1}", ExternalInterfaceHandler.Instance.BannerShown, ExternalInterfaceHandler.Instance.ExternalBackGroundAds);

		body.velocity = new Vector3(10, 0, 0);
		for (int frame = 1; frame <= 100; frame++) {
			Time.Advance(0.05f);
			truck.transform.position = truck.transform.position + body.velocity * Time.deltaTime;
			wheelCollider.transform.position = truck.transform.position - new Vector3(0, 0.4f, 0);
			if (frame % 25 == 0) {
				(frame == 25 ? collector : truck).SendMessage("OnTriggerEnter", Make(frame == 25 ? "Star" : "Rock", truck.transform.position.x, 1).AddComponent<BoxCollider>());
			}
			foreach (GameObject gameObject in scene) {
				gameObject.SendMessage("Update");
			}
			if (frame % 20 == 0) {
				Console.WriteLine("score {0}  fuel {1:0.000}  stars {2}  health {3:0.00}  game over {4}  wheel at {5:0.00}, turned {6:0}",
					playArea._ScoreText.text, DataHandler.RemainingFuel, playArea._StarText.text ?? "0",
					DataHandler.TruckHealth, DataHandler.GameOver, wheel.transform.position.y, wheel.transform.eulerAngles.z);
			}
		}

		// The restart: refill the tank, count the score from where the truck is.
		FuelHandler.Instance.ResetFuel();
		ScoreHandler.Instance.ResetScore();
		Console.Write("Restart: fuel {0:0.000}", DataHandler.RemainingFuel);
		truck.SendMessage("Update");
		Console.WriteLine(", score {0}", playArea._ScoreText.text);
	}
}
