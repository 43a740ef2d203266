/*
 * Serializable pair of a 2D position and an integer type; Instantiate copies it.
 */
using UnityEngine;

[System.Serializable]
public class Cell {

	public Vector2 CellPosition;
	public int CellType;
}
