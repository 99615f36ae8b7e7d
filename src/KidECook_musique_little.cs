/*
 * Music on/off button. Start marks music as on and moves the musique_non marker to (3, 3). Each
 * click on this collider flips musique_on_off, and clicks are ignored while move is 1. Value 1
 * stops the music and places the marker at (1.085, 0.328); value 0 moves the marker back and plays
 * track 0 again.
 */
using UnityEngine;
using ES3Types;
using LitJson;
using MyProject.Common2;

public class KidECook_musique_little : MonoBehaviour {

	/// Store who was hit
	public GameObject objthis;
	public GameObject obj;
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;

	// Use this for initialization
	private void Start () {	
		objthis = gameObject;
		m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera>();
		KidECook_globales2.musique_on_off = 0;
		KidECook_tools2.Place_objet ("musique_non", 3f, 3f);
	}
	
	// Update is called once per frame
	private void Update () {
		if (KidECook_globales2.move == 1) return;
		if(Input.GetMouseButtonDown(0)) {					
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, (float)1e8)) {	
				// XOR with 1 keeps the value alternating between 0 and 1, so the switch below
				// always matches a case.
				KidECook_globales2.musique_on_off ^= 1; 
				switch (KidECook_globales2.musique_on_off) {
				case 0 :
					KidECook_tools2.Play_sfx ("clic_sfx");
					KidECook_tools2.Place_objet ("musique_non", 3f, 3f);
					KidECook_tools2.Play_musique (0);
					break;
				case 1 :
					KidECook_tools2.Play_sfx ("clic_sfx");
					KidECook_tools2.Place_objet ("musique_non", 1.085f, 0.328f);
					KidECook_tools2.Stop_musique ();
					break;				
				}
			}
		}	
	}
}
