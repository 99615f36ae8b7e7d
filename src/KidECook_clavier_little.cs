/*
 * Opens the on-screen keyboard when this object's collider is clicked, then copies the typed text
 * into the shared player name each frame and saves once the keyboard reports it is done. While
 * KidECook_globales2.move is 1, input is ignored.
 */
using UnityEngine;
using MyProject.Common;
using MyProject.Common2;
 
public class KidECook_clavier_little : MonoBehaviour
{
	public	GameObject 			objthis;
	public	GameObject obj; 
   	public	Vector3 rotate;
	public	Camera m_ViewCamera;
   	public	RaycastHit hitInfo;
   	public	Ray ray;
	public	TouchScreenKeyboard clavier;
	public string playerName;

	// Use this for initialization
	void Start ()
	{
		objthis=this.gameObject;
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
		if (KidECook_globales2.move== 1)
			return;

		if (clavier != null)
		{
			if(clavier.active == true)
			{
				// The name is copied on every frame the keyboard is open and cut to its first 10
				// characters. A 14-character entry keeps only the first 10.
				KidECook_globales2.name_player = clavier.text ;
				if (KidECook_globales2.name_player.Length > 10)
					KidECook_globales2.name_player = KidECook_globales2.name_player.Substring(0, 10);
			}
			
			if (clavier.done == true)
			{
				// Clearing the reference stops the polling above, so Save runs once per finished
				// entry.
				clavier = null ;
				KidECook_savefile.Save();
			}
		}
		
		if (Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
			{
				// The keyboard starts with playerName, not the current shared name.
				// Autocorrection, multiline, secure and alert modes are all off.
				clavier = TouchScreenKeyboard.Open(playerName, 
												   TouchScreenKeyboardType.Default,
												   false,			//autocorrection,
												   false,			//multilines,
												   false,			//securetext
												   false,			//alerttext
												   "Enter Name"	//hint text;
												   );  
				
			
			}
		}
	}
}
