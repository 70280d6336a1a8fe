/*
 * Drains the shared fuel level in DataHandler every frame once draining is enabled and play is
 * neither over nor paused. Ends the game when fuel is empty and the car's x velocity is below 0.5.
 */
using UnityEngine;

public class FuelHandler : MonoBehaviour {
	#region public members

	#endregion

	#region Private Members
	private float mfSmallDrumCapacity = 0.1f;
	private float mfBigDrumCapacity = 0.3f;
	private float mfFuelDecreasingFactor = 0.02f;
	private CarController mScrCarControllerInstance;
	private Rigidbody mCar;
	public bool _FuelOver = false;

	#endregion

	#region Public Properties

	private static FuelHandler mScrFuelHandlerInstance = null;


	#endregion


	// Use this for initialization
	void Start () {
		mScrCarControllerInstance = CarController.Instance;
		mCar = rigidbody;
		Instance = this;
	}

	// Update is called once per frame
	void Update () {
		if (DataHandler.StartFuelDraining) {
			if(!DataHandler.GameOver && !DataHandler.GamePause)
			{
				// Draining at 0.02 per second, a full level of 1 runs out after 50 seconds of
				// running play.
				DataHandler.RemainingFuel -= mfFuelDecreasingFactor * Time.deltaTime;
				DataHandler.RemainingFuel = Mathf.Clamp01(DataHandler.RemainingFuel);
			}
				
			if (DataHandler.RemainingFuel <= 0)
			{
				// The car can keep coasting on an empty tank, and game over waits until its x
				// velocity falls below 0.5.
				if(mCar.velocity.x < 0.5f) 
				{
					_FuelOver = true;
					DataHandler.RemainingFuel = 0;
					DataHandler.GameOver = true;
				}
			}
		}
	}

	public static FuelHandler Instance {
		get {
			return mScrFuelHandlerInstance;
		}
		set {
			if(mScrFuelHandlerInstance == null) {
				mScrFuelHandlerInstance = value;
			}
		}
	}

	public void ResetFuel() {
		DataHandler.RemainingFuel = 1;
		_FuelOver = false;
	}
}
