/*
 * Each frame, flips light1 between active and inactive with about a ten percent chance.
 */
using UnityEngine;

[System.Serializable]
public class LightFlicker : MonoBehaviour
{
	public GameObject light1;
	
	public void Update()
	{ 
		
		if (Random.value > .90f)
		{
			if (light1.activeSelf == true)
				light1.SetActive(false);
			else
				light1.SetActive(true);
		}

	}
}
