/*
 * A row and column pair naming one cell of a board's tileMap.
 */
using UnityEngine;
using UnityEngine.UI;

public struct TileCoord {
	public int row;
	public int col;

	public
	TileCoord(
		int row,
		int col) {
		this.row = row;
		this.col = col;
	}
}
