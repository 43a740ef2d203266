/*
 * Marks a scene object as a cell; SpawnController refills its position.
 */
using UnityEngine;

public class CellObj : MonoBehaviour {

	public Cell cell;
}
