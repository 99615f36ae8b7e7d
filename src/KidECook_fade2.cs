/*
 * When the scene starts, fades the "spritefade" sprite to fully transparent. Fade steps alpha by
 * 0.04 every 0.03 seconds and clamps the last step to the target; from alpha 1 that is about 25
 * steps, roughly 0.75 seconds.
 */
using UnityEngine;
using System.Collections;

public class KidECook_fade2 : MonoBehaviour
{
	void Start()
	{
		StartCoroutine(Fade(0.0f, 1));	
	}

	void Update()
	{

	}

	public static IEnumerator Fade(float target, int mode)
	{
		GameObject obj;
		tk2dSprite sprt;
		Color color;

		obj = GameObject.Find("spritefade");
		sprt = obj.GetComponent<tk2dSprite>();
		color = sprt.color;

		while(color.a != target)
		{
			if(color.a > target)
			{
				color.a -= 0.04f;
				if(color.a < target)
					 color.a = target;	
			}
			else
			{
				color.a += 0.04f;
				if(color.a > target)
					 color.a = target;						
			}
			sprt.color = color;
			yield return new WaitForSeconds(0.03f);		
		}	
	}
}
