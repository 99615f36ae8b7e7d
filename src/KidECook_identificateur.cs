using UnityEngine;

/// <summary>
/// This component only stores an integer id on its object. It has no behaviour of its own.
/// </summary>
public class KidECook_identificateur : MonoBehaviour
{


	public int id;


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
