using UnityEngine;

public class DinoAction : MonoBehaviour
{
   /// <summary>
   /// Walks into place over 4 s, then hands off to the sniff/roar loop 0.9 s after arrival.
   /// </summary>
   void Start() /*Предупреждение:  при изменении имени метода измените также имя функции*/
	{
					animation.CrossFade("Walk", 0.2f);
					iTween.MoveTo(gameObject, iTween.Hash("x", 118.2F, "y", 1, "z", 60f, "time", 4.0f, "delay", 0.001f, "easetype", "linear"));
					// Invoke finds the method by name string, so renaming DinoAnim or the Animate
					// methods breaks the chain silently.
					Invoke("DinoAnim", 4.9f);
	}
	void DinoAnim() /*Предупреждение:  при изменении имени метода измените также имя функции*/
	{
					animation.CrossFade("sneep", 0.2f);
					Invoke ("AnimateA", 0.5f);
	}
	void AnimateA() /*Предупреждение:  при изменении имени метода измените также имя функции*/
	{
					animation.CrossFade("sneep", 5.0f);
					Invoke ("AnimateB", .9f);
	}
	void AnimateB() /*Предупреждение:  при изменении имени метода измените также имя функции*/
	{
					animation.CrossFade("Roaring", 0.5f);
					Invoke("AnimateC", 2.0f);
	}
	void AnimateC() /*Предупреждение:  при изменении имени метода измените также имя функции*/
	{
					animation.CrossFade("sneep", 0.5f);
					// Loops back to AnimateA forever; one cycle is 0.9 + 2.0 + 2.5 = 5.4 s.
					Invoke ("AnimateA", 2.5f);
	}

}
