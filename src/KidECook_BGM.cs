/*
 * Keeps one background-music player on the scene object named BGM and gives other scripts static
 * controls for it. Start adds a spare AudioSource, loads two shared click clips and starts the
 * music. Each static method reaches the component through the lazily found Instance, stops its
 * running coroutines, then starts one coroutine that stops, starts or fades the music source.
 */
using UnityEngine;
using System.Collections;
using MyProject.Common;

public class KidECook_BGM : MonoBehaviour {
	public static AudioClip soundbutton;
	public static AudioClip soundreturn;

	void Start()
	{
		// The added source is kept in the static audioSource for other scripts to play click clips
		// on, while the music methods below always go through GetComponent<AudioSource>().
		audioSource = gameObject.AddComponent<AudioSource>();
		soundbutton = seldenixUtils.LoadResource<AudioClip>("SFX/click1");
		soundreturn = seldenixUtils.LoadResource<AudioClip>("SFX/clic_sfx");
		GetComponent<AudioSource>().Play();
	}

	

	static KidECook_BGM s_Instance;
	public static KidECook_BGM Instance {
		get {
			// Unity's bool test is also false for a destroyed object, so after a scene change the
			// getter looks up the object named BGM again; it throws if no such object exists.
			if (s_Instance) 
				return s_Instance;
			s_Instance = GameObject.Find("BGM").GetComponent<KidECook_BGM>();
			return s_Instance;
		}
	}


	
	public static AudioSource audioSource = null;
	
	public static void StopMusic() {
		Debug.Log("Stop Music");
		// Stopping running coroutines first keeps an unfinished fade from changing the volume
		// after a newer command.
		Instance.StopAllCoroutines();
		Instance.StartCoroutine(Instance.StopCall());

	}
	
	public static void StartMusic() {
		Debug.Log("Play Music");
		Instance.StopAllCoroutines();
		Instance.StartCoroutine(Instance.StartCall());
		
	}
	
	public static void Pause() {
		Instance.StopAllCoroutines();
		// With duration 0 the fade loop is skipped and the volume is set at once; playback keeps
		// running at volume 0.
		Instance.StartCoroutine(Instance.doFade(0f, 0f));
	}
	
	public static void Resume() {
		Instance.StopAllCoroutines();
		Instance.StartCoroutine(Instance.doFade(0f, 1f));
	}
	
    public static void FadeIn(float duration = 0.2f) {
		Instance.StopAllCoroutines();
		Instance.StartCoroutine(Instance.doFade(duration, 0.7f));
	}
	
	public static void FadeOut(float duration = 0.2f) {
		Instance.StopAllCoroutines();
		Instance.StartCoroutine(Instance.doFade(duration, 0f));
	}
	
	
	IEnumerator StopCall()
	{
		if(GetComponent<AudioSource>().isPlaying)
			GetComponent<AudioSource>().Stop();
		yield return null;
	}
	
	IEnumerator StartCall()
	{
		if(!GetComponent<AudioSource>().isPlaying)
			GetComponent<AudioSource>().Play();
		yield return null;
	}
	
    /// <summary>
    /// Starts playback if needed, then eases from the current volume by delta each frame; for
    /// FadeIn from volume 1, init is 1 and delta is -0.3. Time is clamped to duration, and the last
    /// line sets the exact target whatever the curve gave.
    /// </summary>
    IEnumerator doFade(float duration, float destVolume) {
        if (!GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Play();
		
		var time = 0f;
		var init = GetComponent<AudioSource>().volume;
		var delta = destVolume-init;
		while (time < duration) {
			time += Time.deltaTime;
			if (time > duration) time = duration;
			GetComponent<AudioSource>().volume = Dalberix.seldenixTween.SineEaseOut(time, init, delta, duration);
			yield return null;
		}
		GetComponent<AudioSource>().volume = destVolume;
	}
}
