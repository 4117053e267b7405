/*
 * Adds each frame's time to a per-level timer and a whole-game timer, and ResetGameStats clears
 * both.
 */
using UnityEngine;

public class playerController : MonoBehaviour
{
	public float levelTime, gameTime;

	void Update()
	{
		levelTime += Time.deltaTime;
		gameTime += Time.deltaTime;
	}

	public void ResetLevelStats() => levelTime = 0;
	public void ResetGameStats() => levelTime = gameTime = 0;
}
