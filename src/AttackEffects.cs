/*
 * Spawns an attack effect and a short-lived collision object at EffectTrans when IronManFire is
 * called with pose 1; other pose values do nothing.
 */
using UnityEngine;

public class AttackEffects : MonoBehaviour {
	public GameObject Effect;
	public Transform EffectTrans;
	public GameObject Collobject;
	Vector3 collisionOffset= new Vector3 (0, 0, -2);

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void IronManFire(int pose){

		if (pose == 1) {
			
			GameObject effect = (GameObject)Instantiate (Effect, EffectTrans.position, EffectTrans.rotation);
			// The collision copy sits 2 units toward negative world z from EffectTrans and is
			// destroyed one second later.
			GameObject collision = (GameObject)Instantiate (Collobject, EffectTrans.position + collisionOffset, Quaternion.identity);
			effect.transform.SetParent (EffectTrans.transform.parent.transform);
			Destroy (collision, 1);

		}

	}
}
