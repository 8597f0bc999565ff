/*
 * Resizes this object and player2 by scaleMultiplier over scaleDuration through ScaleCustom, and
 * zooms the orthographic camera by the same factor.
 */
using UnityEngine;

public class ScalePressed : InputPressed
{
	public GameObject player2;
	public float scaleMultiplier = 0.7f;
	public float scaleDuration = 0.5f;
	public float maxScale = 2;
	public float minScale = 0.5f;
	public override void HandleEvent()
	{
		// Growing is allowed only below maxScale and shrinking only above minScale, judged on the
		// current y scale before multiplying. Example: with multiplier 0.7, y 0.6 still shrinks,
		// to 0.42.
		if((gameObject.transform.localScale.y < maxScale && scaleMultiplier > 1) || (gameObject.transform.localScale.y > minScale && scaleMultiplier < 1)){	
			Vector3 targetScale = gameObject.transform.localScale;
			targetScale *= scaleMultiplier;
			ScaleCustom sCust = (ScaleCustom)gameObject.GetComponent(typeof(ScaleCustom));
			
			Vector3 followScale = player2.transform.localScale;
			followScale *= scaleMultiplier;

			// While a ScaleCustom tween runs, neither the players nor the camera change.
			if(!ScaleCustom.isworking){
				//smoothly scale localplayer to target scale
				sCust.SlerpScale(targetScale, followScale, scaleDuration);

				PerspectiveSwitcher p = (PerspectiveSwitcher)Camera.main.GetComponent(typeof(PerspectiveSwitcher));
				p.MultiplyOrtho(scaleMultiplier, scaleDuration);

			}

		}
		
	}
}
