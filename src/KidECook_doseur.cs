/*
 * Raises this object one step each time another script sets the shared flag_niveau, and clears the
 * flag so each request counts once. The y scale grows by pas (0.0365) and the y position by
 * pas/80, about 0.00046.
 */
using UnityEngine;

public class KidECook_doseur : MonoBehaviour
{
	public const 	float 		pas = 0.0365f;
	public GameObject 			objthis;
	public Vector3 				vec_scale;
	public Vector3 				vec_pos;
	
	void Start()
	{
		objthis = this.gameObject;	
	}
		
	void Update()
	{
		if(MyProject.Common.KidECook_globales.flag_niveau == 0)
			return;

		MyProject.Common.KidECook_globales.flag_niveau = 0;

		vec_scale = objthis.transform.localScale;
		vec_scale.y += pas;
		objthis.transform.localScale = vec_scale;	

		vec_pos = objthis.transform.localPosition;
		vec_pos.y += pas / 80.0f;
		objthis.transform.localPosition = vec_pos;	
	}
}
