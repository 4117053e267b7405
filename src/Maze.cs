/*
 * Lays out a grid of rooms centred on the origin and gives each room one passage, to +x or +z, so
 * every path leads to the far corner.
 */
using System.Collections.Generic;
using UnityEngine;

public class Maze : MonoBehaviour
{
	public List<GameObject> rooms = new();
	// 1: the room opens to +x, 2: to +z, 0: the finish, to none.
	public int[,] passages;

	public void Generate(int x, int z)
	{
		passages = new int[x, z];
		for (int i = 0; i < x; i++)
			for (int j = 0; j < z; j++)
			{
				var room = new GameObject("Room");
				room.transform.parent = transform;
				// With x = 5, x / 2 = 2 and i runs from 0 to 4, so the rooms sit at -2 to 2.
				room.transform.position = new Vector3(i - x / 2, 0, j - z / 2);
				rooms.Add(room);
				passages[i, j] = i < x - 1 && (j == z - 1 || System.Random.Shared.Next(2) == 0) ? 1 : j < z - 1 ? 2 : 0;
			}
	}

	public void ShowAllRooms() => rooms.ForEach(room => room.SetActive(true));
}
