/*
 * Component carrying a Jewel; SpawnController counts these to find filled cells.
 */
using UnityEngine;

public class JewelObj : MonoBehaviour {

	public Jewel jewel;
}
