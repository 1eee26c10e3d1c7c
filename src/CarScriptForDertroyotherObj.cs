/*
 * Reacts to a thrown or driven car's hits by the other object's tag or name. It spawns a crack
 * decal on roads, gives lamps and hydrants a rigidbody and shoves them, pushes other cars, and
 * knocks an Enemy down with 100 less health. Some effects run later through Invoke: a Truck loses
 * its tag after 0.2 s, and the component removes itself a second after hitting anything but the
 * player or another car. CallExplosion and the collision handler both use a one-shot PlayerPrefs
 * flag to show the Explosion1 child.
 */
using UnityEngine;

public class CarScriptForDertroyotherObj : MonoBehaviour {

	public GameObject TempForStorinCol; //  This object stores the gameobject that has been collided
	public GameObject TempForStorinCol1;

	public int CountForEnemyDamage;
	public GameObject ExplosionEffect;
	public static CarScriptForDertroyotherObj Inst;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if(CountForEnemyDamage ==5)
		{
			Debug.Log("aaaa");
		}
		
	}	

	public void CallExplosion()
	{
		if(PlayerPrefs.GetInt("HaveTheExplosion") ==1)
		{
			Debug.Log("Explode");
			// The flag is cleared before the child is shown, so the explosion appears once until
			// something sets the flag to 1 again.
			PlayerPrefs.SetInt("HaveTheExplosion" ,0);
			transform.FindChild("Explosion1").gameObject.SetActive(true);

		}

		
		
	}

	void OnCollisionEnter(Collision Coll)
	{

        if (PlayerPrefs.GetInt("HaveTheExplosion") == 1)
        {
            PlayerPrefs.SetInt("HaveTheExplosion", 0);
            transform.FindChild("Explosion1").gameObject.SetActive(true);

        }
		
		

		if (Coll.gameObject.tag != "Player" && Coll.gameObject.tag != "CarObj") // for detect the collision of the car and collider ground
		{


			if (Coll.gameObject.tag == "Road") {
				// The first contact gives the spawn point. The decal is then turned 90 degrees
				// about x to lie flat and raised 0.1 units to sit just above the road.
				GameObject crack = Instantiate (Resources.Load ("RoadCrack"), Coll.contacts [0].point, Quaternion.identity) as GameObject;

				crack.transform.eulerAngles = new Vector3 (90, 0, 0);
				crack.transform.position = new Vector3 (crack.transform.position.x, crack.transform.position.y + 0.1f, crack.transform.position.z);
			}
		}

		if (Coll.gameObject.tag == "Lamp") 
		{
			Coll.gameObject.AddComponent<Rigidbody>();
			// After the retag, a later hit no longer matches the Lamp branch, so a second
			// Rigidbody is not added to the lamp.
			Coll.gameObject.tag = "LiftableObj";
			Coll.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 2, ForceMode.Impulse);
			
		}
		
		if (Coll.gameObject.tag == "Hidrant") {
			Coll.gameObject.AddComponent<Rigidbody>();
			Coll.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 5, ForceMode.Impulse);
		}

		if(Coll.gameObject.tag == "CarObj")
		{

			Coll.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 2, ForceMode.Impulse);	

		}
		
		// for detecting car collision with enemy
		if (Coll.gameObject.name == "Enemy") {
		
			// The enemy is stored so that FreezeRigidBody, invoked 0.5 s later, can freeze it and
			// make it kinematic again.
			TempForStorinCol = Coll.gameObject;
			Debug.Log ("Hit");
			Coll.gameObject.GetComponent<Rigidbody> ().AddForce (transform.forward * 250, ForceMode.Impulse);
			Coll.gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			Coll.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
			Coll.gameObject.GetComponent<Rigidbody> ().AddForce (-Coll.transform.forward * 250, ForceMode.Impulse);
		
			TempForStorinCol.gameObject.GetComponent<Animator> ().CrossFade ("FallDown1", 0.25f);
			TempForStorinCol.gameObject.GetComponent<EnemyController> ().HealthOfTheEnemy = TempForStorinCol.gameObject.GetComponent<EnemyController> ().HealthOfTheEnemy - 100;

			Invoke ("FreezeRigidBody", 0.5f);
		}

		if (Coll.gameObject.name == "Truck") {

			Debug.Log ("Hittt");
			TempForStorinCol1 = Coll.gameObject;
			Invoke ("MAkeTagFalse", 0.2f);
	
		}

		if (Coll.gameObject.tag != "Player" && Coll.gameObject.tag != "CarObj") {
			Invoke ("MakeThisFalse", 1);
		}
	
		
		
	
	}


	void MAkeTagFalse()
	{
		TempForStorinCol1.gameObject.tag = "None";
		
	}

	void MakeThisFalse ()
	{
		Destroy (this);
	}

	void FreezeRigidBody()
	{
		TempForStorinCol.gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ 
			| RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
		TempForStorinCol.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		TempForStorinCol = null;
		Destroy (this);
	}

    

	
}
