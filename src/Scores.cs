using UnityEngine;

/// <summary>
/// The score on the bar; changeScore shows only the child named after the score.
/// </summary>
public class Scores : MonoBehaviour {
	public int score;

	public void changeScore() {
		foreach (Transform child in transform) {
			if(child.name == score.ToString()) {
				child.gameObject.SetActive(true);
			}
			else {
				child.gameObject.SetActive(false);
			}
		}
	}
}
