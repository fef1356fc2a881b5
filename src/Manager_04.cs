using UnityEngine;
using ZalbeVan;



// Manager_04 send info about location of some another player (for example - Aircraft)
// And it is used such object (for example - a sphere with fragmentum shader) to influence other objects (for example asteroids)
public class Manager_04 : MonoBehaviour {

	// World position of acivator
	public Transform activator;
	// objects are influenced
	public Fragmentum[] fragmentumObjects;
	// radius of activator
	public float radius = 1.0f;

	/// <summary>
	/// Replaces any array assigned in the Inspector.
	/// </summary>
	void Start () 
	{
		// Only objects that exist when Start runs are collected, so ones spawned later are not
		// influenced.
		fragmentumObjects = FindObjectsOfType<Fragmentum>();

	}

	void Update () 
	{
		for(int i = 0; i < fragmentumObjects.Length; i++)
		{
			fragmentumObjects[i].UpdateActivatorSphere(activator.position, radius);
		}
	}
}
