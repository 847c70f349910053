using UnityEngine;

/// <summary>
/// Keeps its object, the music, across scene loads. Control's music button turns this component
/// off and on for every object tagged "Player".
/// </summary>
[System.Serializable]
public class dontdestroyonload : MonoBehaviour {

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
}
