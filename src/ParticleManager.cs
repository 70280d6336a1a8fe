using UnityEngine;

public class ParticleManager : MonoBehaviour {

	public static ParticleManager _Instance;
	public GameObject _StarEffect;

	void Awake () {
		_Instance = this;
	}

	/// <summary>
	/// Shows the star effect where the star was collected.
	/// </summary>
	public void StarsCollected(Vector3 position) {
		_StarEffect.transform.position = position;
		_StarEffect.SetActive(true);
	}
}
