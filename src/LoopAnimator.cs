/*
 * Plays spriteC frame by frame on a sprite renderer, holding each frame for speedOfAnimation
 * seconds. When the run ends, it either loops forever or hands over to another object.
 */
using UnityEngine;
using System.Collections;

public class LoopAnimator : MonoBehaviour {

	public SpriteRenderer thisSpriteRen;
	public Sprite[] spriteC;
	public bool enableOther;
	public GameObject otherObj , happyChar;
	public float speedOfAnimation = 0.05f;
	// Use this for initialization
	void Start () {
		StartCoroutine(AnimatIt());
	}


	void OnEnable(){
		StartCoroutine(AnimatIt());
	}

	IEnumerator  AnimatIt(){
		for (int i = 0; i < spriteC.Length; i++) {
			
			thisSpriteRen.sprite = spriteC[i];
			
			yield return new WaitForSeconds(speedOfAnimation);
		}
		
		// With enableOther set, the object switches itself off, which stops this coroutine;
		// OnEnable starts it again when the object is reactivated. happyChar is shown when
		// SeasManager's isHeroCall is set, and otherObj otherwise.
		if (enableOther) {
            if (FindObjectOfType<SeasManager>().isHeroCall)
            {
                if (happyChar)
                {
                    happyChar.SetActive(true);
                }
            }
            else {
                otherObj.SetActive(true);
            }
			gameObject.SetActive(false);
		}else{
			StartCoroutine(AnimatIt());
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
