/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class LoginController : MonoBehaviour
{
	void Start()
	{

	}

	void Update()
	{

	}
}
