/*
 * Awake stores the latest awoken instance in the static Info field.
 */
using UnityEngine;

public class PLayerInfo : MonoBehaviour {

	public static PLayerInfo Info;
	public int Score;

	void Awake () {
		Info = this;
	}
}
