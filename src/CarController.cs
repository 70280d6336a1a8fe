using UnityEngine;

public class CarController : MonoBehaviour {

	private static CarController mScrCarControllerInstance = null;

	public static CarController Instance {
		get {
			return mScrCarControllerInstance;
		}
	}

	// Set before any Start runs, so the handlers find it there.
	void Awake () {
		mScrCarControllerInstance = this;
	}
}
