/*
 * When the scene starts, this sets the "fade" sprite's alpha to 0 at once, then fades
 * "fade_global" to transparent after a 0.5 second wait.
 */
using UnityEngine;
using System.Collections;

public class KidECook_fade_general : MonoBehaviour
{
	void Start()
	{
		Sub_fade_on();
		StartCoroutine(Fade(0.0f, 0.5f));
	}

	void Update()
	{

	}

	public static IEnumerator Fade(float target, float time)
	{
		GameObject obj;
		tk2dSprite sprt;
		Color color;

		obj = GameObject.Find("fade_global");
		sprt = obj.GetComponent<tk2dSprite>();
		color = sprt.color;
		
		// A time of 0 skips the wait entirely.
		if(time != 0.0f)
			yield return new WaitForSeconds(time);

		// Each step moves alpha 0.04 toward the target and clamps the step that would pass it, so
		// the exact comparison ends. A full fade from 1 to 0 takes 25 steps.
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

	private void Sub_fade_on()
	{
		GameObject obj;
		tk2dSprite sprt;
		Color color;

		obj = GameObject.Find("fade");
		sprt = obj.GetComponent<tk2dSprite>();
		color = sprt.color;
		color .a = 0.0f;
		sprt.color = color;
	}
}
