/*
 * When the scene loads, fades the "spritefade_general" sprite to transparent with no delay. Fade
 * first waits time seconds unless time is 0, then steps alpha 0.04 toward the target every 0.03
 * seconds and clamps at the target so the loop ends.
 */
using UnityEngine;
using System.Collections;

public class KidECook_fade_general2 : MonoBehaviour
{
	void Start()
	{
		StartCoroutine(Fade(0.0f, 0.0f));
	}

	void Update()
	{

	}

	public static IEnumerator Fade(float target, float time)
	{
		GameObject obj;
		tk2dSprite sprt;
		Color color;

		obj = GameObject.Find("spritefade_general");
		sprt = obj.GetComponent<tk2dSprite>();
		color = sprt.color;

		if(time != 0.0f)
			yield return new WaitForSeconds(time);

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
