/*
 * Initializes LcThreadPool in Awake, then removes this component in Start.
 */
using UnityEngine;

public class AcThreadPoolBehaviour : MonoBehaviour 
{
	void Awake ()
	{
		LcThreadPool.InitInstance();
	}

	void Start () 
	{
		Destroy(this);
	}
}
