/*
 * When a click is released on this list object, the script walks the KidECook_globales2.str chain
 * from premiere through the apres links. It stops at the first entry with id 0 or above whose
 * sub_name equals this object's name, plays that entry's item sound, and later plays its weight.
 * In Mode_Game 0, or while a sound is playing, nothing happens.
 */
using UnityEngine;
using MyProject.Common2;


public class KidECook_collision_liste : MonoBehaviour
{
	public		Camera 	m_ViewCamera;
	public		int		pick;
	public		RaycastHit hitInfo;
	public		Ray ray;
	public		GameObject 		objthis ;
	public		string 			name ;
	public		long			poids;
	
	// Use this for initialization
	void Start ()
	{		
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		pick=0;
		objthis = this.gameObject;
		name = objthis.name;		
	}
	
	// Update is called once per frame
	void Update ()	
	{
		int i = KidECook_globales2.premiere;
		int flag = 0;
		
		
		if (KidECook_globales2.Mode_Game == 0)
			return; 
		
		if (KidECook_globales2.audio_Sounds.isPlaying)
		return;

		// pick 1 holds the weight back until the item sound has finished, and then it plays once.
		if (pick==1)
		{
			if (KidECook_globales2.audio_Sounds.isPlaying)
				return;
				
			KidECook_tools2.Play_poids(poids);
			pick=0;
			return;
		}

		if (Input.GetMouseButtonUp(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
			{
				while(true)
				{
					if ((KidECook_globales2.str[i].id>=0)&&(KidECook_globales2.str[i].sub_name == name))
					{
						flag = 1;
						break;
					}
					
					// A negative apres ends the chain. If nothing matched, the method returns
					// without playing anything.
					if ((i = KidECook_globales2.str[i].apres)<0)
						break;
				}
				if (flag == 0)
					return;
					
				// The weight is in grams: 2 kilos and 350 grams give 2350.
				poids = KidECook_globales2.str[i].poidskilos*1000L+KidECook_globales2.str[i].poidsgrammes;
				
				pick = 1;
		
				KidECook_tools2.Play_marchandise_id(KidECook_globales2.str[i].id);

			}
		}
	}
}
