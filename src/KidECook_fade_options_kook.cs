/*
 * When the scene starts, fades the "fade_menu_kook" sprite to transparent. Fade has no delay
 * argument and steps alpha 0.04 every 0.03 seconds, clamping the final step to the target so the
 * loop ends.
 */
using UnityEngine;
using System.Collections;

public class KidECook_fade_options_kook : MonoBehaviour
{
	void Start()
	{
		StartCoroutine(Fade(0.0f));
	}

	void Update()
	{

	}

	public static IEnumerator Fade(float target)
	{
		GameObject obj;
		tk2dSprite sprt;
		Color color;

		obj = GameObject.Find("fade_menu_kook");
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
