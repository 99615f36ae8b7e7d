/*
 * When the scene starts, fades the alpha of the "fade" sprite toward 0.68. Fade moves alpha 0.04
 * every 0.03 seconds and clamps the step that would pass the target, so the exact equality test
 * ends; from alpha 0 this takes about 17 steps.
 */
using UnityEngine;
using System.Collections;

public class KidECook_fade : MonoBehaviour
{
	void Start()
	{
		StartCoroutine(Fade(0.68f));
	}

	void Update()
	{

	}

	public static IEnumerator Fade(float target)
	{
		GameObject obj;
		tk2dSprite sprt;
		Color color;

		obj = GameObject.Find("fade");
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
