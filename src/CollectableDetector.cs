/*
 * Hides whatever enters this trigger, shows stars there and tells the play area, unless the game
 * is over.
 */
using UnityEngine;

public class CollectableDetector : MonoBehaviour {
	
	void OnTriggerEnter(Collider other)  {
		if(!DataHandler.GameOver)
		{
			other.gameObject.SetActive(false);
			ParticleManager._Instance.StarsCollected(other.transform.position);
			PlayAreaManager.Instance.OnStarCollected();
		}
		
	}
}
