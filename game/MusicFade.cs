/*
 * Fades the attached audio in from silence on Start and offers a matching fade-out, each as 21
 * steps of 0.05 volume every 0.05 seconds.
 */
using System.Collections;

[System.Serializable]
public class MusicFade : UnityEngine.MonoBehaviour
{
	public virtual IEnumerator musicFader(){
		int delta = 0;
		while(delta<21){
			yield return new UnityEngine.WaitForSeconds (0.05f);
			audio.volume = audio.volume - (0.05f);
			delta++;
		}
	}
	
	public virtual IEnumerator  Start()
	{
		audio.volume=0;
		audio.Play();
		int delta = 0;
		while(delta<21){
			yield return new UnityEngine.WaitForSeconds (0.05f);
			audio.volume = audio.volume + (0.05f);
			delta++;
		}
	}
}
