/*
 * Drives a renderer's material alpha over time. FadeIn or FadeOut reads the current alpha, stores
 * the fade length and seeds the progress timer so the curve starts from that alpha. Update then
 * advances the timer each frame and rewrites alpha until the timer reaches 1. The fade type sets
 * the curve's exponent, and the result is scaled by maxAlpha.
 */
using UnityEngine;

public class AlphaFade : MonoBehaviour 
{
		float timer;
		float startAlpha;
		FADETYPE fadeType;
		FADE state = FADE.NONE;
		float fadeTime = 2f;
		float maxAlpha = 1f;

		// Use this for initialization
		void Start () 
		{
	
		}
	
		// Update is called once per frame
		void Update () 
		{
				if (state != FADE.NONE) {
						Color col = renderer.material.color;
						// Progress moves from its seeded value toward 1; with fadeTime 2, each
						// second adds 0.5.
						timer += Time.deltaTime / fadeTime;

						if (state == FADE.OUT) {
								// The exponent is the fade type's integer value plus one; with
								// exponent 2 and timer 0.5, a fade out gives alpha 1 - 0.25 =
								// 0.75.
								col.a = 1.0f - Mathf.Pow (timer, (int)(fadeType + 1));
						} else {
								col.a = 1.0f - Mathf.Pow (1.0f - timer, (int)(fadeType + 1));
						}

						if (timer >= 1.0f) {
				
								state = FADE.NONE;
								timer = 0.0f;

						} else {
								col.a *= maxAlpha;
								renderer.material.color = col;
						}
				}
		}

	void Fade(FADE f, float time)
	{

		if (maxAlpha != 0.0f) {
			// Dividing by maxAlpha removes the scaling that Update applies, so the seeded timer
			// matches the unscaled curve.
			startAlpha = renderer.material.color.a / maxAlpha;
		}
		else {
			startAlpha = renderer.material.color.a;
		}

		fadeTime = time;
		state = f;

		switch (f) 
		{
		case FADE.IN:
			if (fadeType == FADETYPE.LINEAR) {
				timer = startAlpha;
			} 
			else {
				timer = 1.0f - Mathf.Sqrt (1.0f - startAlpha);
			}
			break;

		case FADE.OUT:
			if (fadeType == FADETYPE.LINEAR) {
				timer = 1.0f - startAlpha;
			} 
			else {
				timer = Mathf.Sqrt (1.0f - startAlpha);
			}
			break;
		}      
	}

	public void FadeIn (float time)
	{
		startAlpha = renderer.material.color.a;
		fadeTime = time;
		state = FADE.IN;
		
		if (fadeType == FADETYPE.LINEAR) {
			timer = startAlpha;
		} 
		else {
			// Inverts the fade-in curve so Update resumes at the current alpha: alpha 0.75 gives
			// timer 1 - sqrt(0.25) = 0.5.
			timer = 1.0f - Mathf.Sqrt (1.0f - startAlpha);
		}
	}

	public void FadeOut (float time)
	{
		startAlpha = renderer.material.color.a;
		fadeTime = time;
		state = FADE.OUT;
		
		if (fadeType == FADETYPE.LINEAR) {
			timer = 1.0f - startAlpha;
		} 
		else {
			// Inverts the fade-out curve: alpha 0.75 gives timer sqrt(0.25) = 0.5, and Update's 1
			// - 0.5² returns 0.75.
			timer = Mathf.Sqrt (1.0f - startAlpha);
		}
	}

		public void SetFadetype (FADETYPE t)
		{
				fadeType = t;
		}

    public void SetMaxAlpha(float mxA)
    {
      // The lower bound keeps maxAlpha above zero, so Fade's division has a nonzero divisor.
      maxAlpha = Mathf.Clamp(mxA, 0.001f, 1f);
    }

		public void SetAlpha (float a)
		{
				Color col = renderer.material.color;
				col.a = a;
				renderer.material.color = col;
		}
}
