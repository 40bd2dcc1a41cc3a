using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MazeTests {
	// Main menu -> Easy -> level 1: the maze read back from the wall objects in the scene.
	[Fact]
	public void Level1BuildsASolidBorderedMazeWhoseOpenCellsAllReachTheEntrance() {
		Play.Run("game", "frames 2\nclick 300 150\nframes 1\nclick 250 200\nframes 2");
		HashSet<(int, int)> walls = Engine.objects.Where(g => g.name == "Wall(Clone)")
			.Select(g => ((int)g.transform.position.x, (int)g.transform.position.z)).ToHashSet();
		Assert.Equal(10, walls.Max(w => w.Item1));
		Assert.Equal(10, walls.Max(w => w.Item2));
		for (int i = 0; i < 11; i++)
			foreach (var cell in new[] { (0, i), (10, i), (i, 0), (i, 10) })
				Assert.Equal(cell != (0, 1) && cell != (9, 10), walls.Contains(cell));
		HashSet<(int, int)> reached = new HashSet<(int, int)> { (0, 1) };
		Queue<(int, int)> queue = new Queue<(int, int)>(reached);
		while (queue.Count > 0) {
			var (x, z) = queue.Dequeue();
			foreach (var n in new[] { (x + 1, z), (x - 1, z), (x, z + 1), (x, z - 1) })
				if (n.Item1 >= 0 && n.Item1 < 11 && n.Item2 >= 0 && n.Item2 < 11 && !walls.Contains(n) && reached.Add(n))
					queue.Enqueue(n);
		}
		Assert.Equal(11 * 11 - walls.Count, reached.Count);
	}
}
