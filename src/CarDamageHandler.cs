/*
 * Lowers the shared truck health in DataHandler each time something enters the attached trigger,
 * and sets game over once health reaches zero. After each hit, a coroutine re-enables hits 0.1
 * seconds later, so repeated trigger entries within that window cost health only once. Start takes
 * the CarController singleton and registers this component as the static instance.
 */
using System.Collections;
using UnityEngine;

public class CarDamageHandler : MonoBehaviour {

	#region Public Members
	public Transform Car;
	public Transform triggerCollider;
	#endregion

	#region Private Members
	private float mfResistanceFactor = 0.05f;
	private float mfHealImprovementFactor = 0.01f;
	private float mfDamageFactor;
	private CarController mScrCarControllerInstance;
	private bool mbCollision;
	private bool mbRestart;
	private int micoinCount;

	private int miCoinCountForHealth;

	private float speed = 35f;

	private bool CanBeCollide = true;

	#endregion

	#region Public Properties
	private static CarDamageHandler mScrCarDamageHandlerInstance = null;

	public int CoinCollectedForHealth {
		get {
			return miCoinCountForHealth;
		}

		set {
			miCoinCountForHealth = value;
		}
	}

	#endregion

	// Use this for initialization
	void Start () {
		mScrCarControllerInstance = CarController.Instance;
		// Each hit subtracts 0.05, so bringing health from 1 down to 0 takes 20 separate hits.
		mfDamageFactor = mfResistanceFactor;
		Instance = this;
	}

	void OnTriggerEnter(Collider other)  {
		if(CanBeCollide) {
			StartCoroutine(WaitForCollision());
			CanBeCollide = false; 
			DataHandler.TruckHealth -= mfDamageFactor;
			// Clamping stops health at exactly 0 instead of going negative, which the equality
			// test below depends on.
			DataHandler.TruckHealth = Mathf.Clamp01(DataHandler.TruckHealth);
			
			if(DataHandler.TruckHealth == 0) {	
				if(!DataHandler.GameOver)
				{
					DataHandler.GameOver = true;
				}
			}
		}
	}

	IEnumerator WaitForCollision() {
		yield return new WaitForSeconds(0.1f);
		CanBeCollide = true;
	}

	IEnumerator Move() {
		int i=0;
		rigidbody.AddExplosionForce(-2, rigidbody.position, 0, 0, ForceMode.VelocityChange);
		while(i<5)
		{
			yield return null;
			i++;
		}
		rigidbody.AddExplosionForce(8, rigidbody.position, 0, 0, ForceMode.VelocityChange);	
		// Random.Range with int bounds excludes the upper bound, so it gives 0 or 1.
		if(Random.Range(0,2) == 0) {
			rigidbody.AddTorque(Vector3.forward*60, ForceMode.VelocityChange);
		}
		yield return null;
		yield return null;
	}

	public static CarDamageHandler Instance {
		get {
			return mScrCarDamageHandlerInstance;
		}
		set {
			// Only the first assignment is kept, and later ones are ignored.
			if(mScrCarDamageHandlerInstance == null) {
				mScrCarDamageHandlerInstance = value;
			}
		}
	}

	void ResetCarHealth()
	{
		micoinCount = 0;
		BoxCollider boxCollider = triggerCollider.GetComponent<BoxCollider> ();
		boxCollider.size = new Vector3 (3.6f, 2.5f, 1);
	}
}
