/*
 * MonoBehaviour giving a storage grid's column and row counts.
 */
using UnityEngine;

public class StorageDesc : MonoBehaviour
{
	public int colCount;

	public int rowCount;
}
