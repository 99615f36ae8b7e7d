/*
 * Fades the "fade_menu" sprite to transparent when the scene loads. The game buttons call Fade(1,
 * 0) on the same sprite to cover the screen before loading fruitsmarket. Alpha moves 0.04 every
 * 0.03 seconds and is clamped at the target.
 */
using UnityEngine;
using System.Collections;

public class KidECook_fade_menu : MonoBehaviour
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

		obj = GameObject.Find("fade_menu");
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
