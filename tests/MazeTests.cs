/*
 * Reads back the maze a level builds from its wall clones, as integer cell coordinates, and checks
 * its size, border, reachability, platform positions and which steering component is on.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MazeTests {
	// Main menu -> Easy -> level 1: the maze read back from the wall objects in the scene.
	[Fact]
	public void Level1BuildsASolidBorderedMazeWhoseOpenCellsAllReachTheEntrance() {
		Play.Run("game", "", Play.Start(1));
		HashSet<(int, int)> walls = Play.Walls();
		Assert.Equal(10, walls.Max(w => w.Item1));
		Assert.Equal(10, walls.Max(w => w.Item2));
		// The border row and column at 0 and 10 are solid except for two gaps, (0, 1) and (9, 10).
		for (int i = 0; i < 11; i++)
			foreach (var cell in new[] { (0, i), (10, i), (i, 0), (i, 10) })
				Assert.Equal(cell != (0, 1) && cell != (9, 10), walls.Contains(cell));
		// Breadth-first search over the 11 by 11 grid from the (0, 1) gap, stepping only into
		// cells that are not walls.
		HashSet<(int, int)> reached = new HashSet<(int, int)> { (0, 1) };
		Queue<(int, int)> queue = new Queue<(int, int)>(reached);
		while (queue.Count > 0) {
			var (x, z) = queue.Dequeue();
			foreach (var n in new[] { (x + 1, z), (x - 1, z), (x, z + 1), (x, z - 1) })
				if (n.Item1 >= 0 && n.Item1 < 11 && n.Item2 >= 0 && n.Item2 < 11 && !walls.Contains(n) && reached.Add(n))
					queue.Enqueue(n);
		}
		// No open cell is cut off: every cell that is not a wall was reached.
		Assert.Equal(11 * 11 - walls.Count, reached.Count);
		Assert.True(Play.Find("Ball").GetComponent<accel>().enabled);
		Assert.False(Play.Find("Ball").GetComponent<butt>().enabled);
	}

	[Fact]
	public void HardLevel56Is31By13WithPlatformsFromTheSizeAndTheSavedSteering() {
		Play.Run("game", "level=56 control=butt", Play.Start(56));
		HashSet<(int, int)> walls = Play.Walls();
		// Level 56 spans cells 0 to 30 by 0 to 12, so 31 by 13; the finish sits at z 13, one row
		// beyond the top wall.
		Assert.Equal((30, 12), (walls.Max(w => w.Item1), walls.Max(w => w.Item2)));
		Assert.Equal(new Vector3(29, 0, 13), Play.Find("Finish").transform.position);
		Assert.Equal(new Vector3(30.5f, -0.5f, 12.5f), Play.Find("PlatformFinish").transform.position);
		Assert.Equal(new Vector3(15, -0.5f, 6), Play.Find("PlatformHead1").transform.position);
		Assert.Equal(new Vector3(3.1f, 1, 1.3f), Play.Find("PlatformHead2").transform.localScale);
		Assert.Equal(new Vector3(28, 0, 14), Play.Find("PlatformPart1").transform.position);
		Assert.True(Play.Find("Ball").GetComponent<butt>().enabled);
		Assert.False(Play.Find("Ball").GetComponent<accel>().enabled);
	}
}
