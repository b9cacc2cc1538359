/*
 * Generates one city map and fills it with buildings, enemies and mission objects. Fixed road
 * lines and up to twelve random alleys are carved into terrainDataDic_FloorTile over a base layer
 * in terrainDataDic_Base. An auto-tiling pass then turns each road cell into an edge, corner,
 * centre-line or stripe piece according to its neighbours. The free space left between roads is
 * cut into rectangular zones, optionally painted onto the two child tilemaps, and each zone gets a
 * building group or plain floor according to missions, hardCode, quotas and random draws. Last,
 * the floor is decorated, the path grid is reset, and zombies, elites and bosses are spawned away
 * from startPosition and obstacle cells, followed by mission markers and escape cars.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

public partial class TerrainManager : ManagerBase<TerrainManager>
{
	/// <summary>
	/// Call this only when terrainDataDic_Base and terrainDataDic_FloorTile are empty. The base
	/// pass uses Add, which throws on a duplicate key. The auto-tiling loop walks roadTiles up to
	/// the floor dictionary's Count, so any floor entry left from before would push the index past
	/// the end of roadTiles. Cells are (x, y, 0) with 0 ≤ x &lt; worldMaxX and 0 ≤ y &lt;
	/// worldMaxY. The fixed road lines reach x and y 277 and the spawn draws reach 299, so the map
	/// must be at least that large.
	/// </summary>
	private void CreateCity()
	{
		// The obstacle and building lists are cleared and then replaced by new lists, so any other
		// holder of the old list objects sees them empty. The spawn loops at the end reject every
		// point whose cell is found in mapObsDic.
		if (this.mapObsDic != null)
		{
			this.mapObsDic.Clear();
		}
		this.mapObsDic = new List<Vector3Int>();
		if (this.mapBuildingDic != null)
		{
			this.mapBuildingDic.Clear();
		}
		this.mapBuildingDic = new List<Vector3Int>();
		// Child 0 holds the city tilemaps. Its first child is painted from the base dictionary,
		// its second from the floor dictionary, and the first also converts spawn points to cells
		// further down. Child 1 is switched off here.
		base.transform.GetChild(0).gameObject.SetActive(true);
		base.transform.GetChild(1).gameObject.SetActive(false);
		// roadTiles lists each road cell once, in the order the road passes first reach it. The
		// auto-tiling pass walks it in step with terrainDataDic_FloorTile. After that pass every
		// free cell is appended too, but nothing reads the list after that.
		List<Vector3Int> roadTiles = new List<Vector3Int>();
		// These lists do not hold the roads themselves. They hold wider keep-out bands around each
		// road line: ±9 around the centre line and ±7 around each side line. They are used only to
		// keep the random alleys off and away from the roads.
		List<int> roadColumnXs = new List<int>();
		List<int> roadRowYs = new List<int>();
		// The start point is one of four points 100 cells from the centre (150, 150), picked by
		// chained Lottery draws: left first, then right, then bottom, with top as the fallback.
		// Every branch replaces the initial (150, 150). The hardCode 4 bosses are later kept off
		// whichever of these four points is chosen.
		this.startPosition = new Vector3(150f, 150f, 0f);
		if (ToolManager.Lottery(25))
		{
			this.startPosition = new Vector3(50f, 150f, 0f);
		}
		else if (ToolManager.Lottery(25))
		{
			this.startPosition = new Vector3(250f, 150f, 0f);
		}
		else if (ToolManager.Lottery(50))
		{
			this.startPosition = new Vector3(150f, 50f, 0f);
		}
		else
		{
			this.startPosition = new Vector3(150f, 250f, 0f);
		}
		// The centre band covers 141..159 in both lists, while the main roads are only centre ±4
		// (146..154) wide. A three-wide alley whose coordinate lies outside the band therefore
		// leaves at least four free cells between itself and a main road. Example: coordinate 160
		// gives alley cells 159..161, with 155..158 free.
		int center = 150;
		for (int offset = -9; offset < 10; offset++)
		{
			roadColumnXs.Add(center + offset);
			roadRowYs.Add(center + offset);
		}
		// The side columns sit at x = 75, 225, 25 and 275, and each adds a ±7 band (for example
		// 68..82). The roads drawn on them are only ±2 wide (73..77 around 75), so the same
		// four-cell clearance holds for alleys beside side roads.
		int columnX1 = 75;
		for (int offset = -7; offset < 8; offset++)
		{
			roadColumnXs.Add(columnX1 + offset);
		}
		int columnX2 = 225;
		for (int offset = -7; offset < 8; offset++)
		{
			roadColumnXs.Add(columnX2 + offset);
		}
		int columnX3 = 25;
		for (int offset = -7; offset < 8; offset++)
		{
			roadColumnXs.Add(columnX3 + offset);
		}
		int columnX4 = 275;
		for (int offset = -7; offset < 8; offset++)
		{
			roadColumnXs.Add(columnX4 + offset);
		}
		// The same four values are used for the horizontal side rows, so the road grid and the
		// keep-out bands are symmetric in x and y.
		int rowY1 = 75;
		for (int offset = -7; offset < 8; offset++)
		{
			roadRowYs.Add(rowY1 + offset);
		}
		int rowY2 = 225;
		for (int offset = -7; offset < 8; offset++)
		{
			roadRowYs.Add(rowY2 + offset);
		}
		int rowY3 = 25;
		for (int offset = -7; offset < 8; offset++)
		{
			roadRowYs.Add(rowY3 + offset);
		}
		int rowY4 = 275;
		for (int offset = -7; offset < 8; offset++)
		{
			roadRowYs.Add(rowY4 + offset);
		}
		// Each alley span is a start (inclusive) and end (exclusive) between two side lines. Spans
		// 1, 2 and 5 run along x and carry horizontal alleys; spans 3, 4 and 6 run along y and
		// carry vertical ones. Span 1 covers x 225..274, just short of the next side line.
		Vector2Int alleySpan1 = new Vector2Int(columnX2, columnX4);
		// Each alley coordinate is drawn once, drawn again if it falls in a keep-out band, and set
		// to 0 if the second draw also lands in a band. 0 means no alley; no draw range here
		// includes 0. Integer Random.Range excludes its maximum, so this draw gives 160..289.
		// Example: a first draw of 150 lies in 141..159 and is redrawn, and a redraw of 225 lies
		// in 218..232, so alley1A becomes 0.
		int alley1A = UnityEngine.Random.Range(160, 290);
		if (roadRowYs.Contains(alley1A))
		{
			alley1A = UnityEngine.Random.Range(160, 290);
		}
		if (roadRowYs.Contains(alley1A))
		{
			alley1A = 0;
		}
		// The second alley of a span is drawn from 30..130, below the centre band, so a span can
		// hold one alley on each side of the main horizontal road. Horizontal alleys are tested
		// against roadRowYs because their coordinate is a y value.
		int alley1B = UnityEngine.Random.Range(30, 131);
		if (roadRowYs.Contains(alley1B))
		{
			alley1B = UnityEngine.Random.Range(30, 131);
		}
		if (roadRowYs.Contains(alley1B))
		{
			alley1B = 0;
		}
		// Span 2 (x 25..74) repeats the same pair of draws for the left part of the map.
		Vector2Int alleySpan2 = new Vector2Int(columnX3, columnX1);
		int alley2A = UnityEngine.Random.Range(160, 290);
		if (roadRowYs.Contains(alley2A))
		{
			alley2A = UnityEngine.Random.Range(160, 290);
		}
		if (roadRowYs.Contains(alley2A))
		{
			alley2A = 0;
		}
		int alley2B = UnityEngine.Random.Range(30, 131);
		if (roadRowYs.Contains(alley2B))
		{
			alley2B = UnityEngine.Random.Range(30, 131);
		}
		if (roadRowYs.Contains(alley2B))
		{
			alley2B = 0;
		}
		// Spans 3 and 4 carry vertical alleys, so the coordinate is an x value tested against
		// roadColumnXs, and the span (225..274 for span 3) runs along y.
		Vector2Int alleySpan3 = new Vector2Int(rowY2, rowY4);
		int alley3A = UnityEngine.Random.Range(160, 290);
		if (roadColumnXs.Contains(alley3A))
		{
			alley3A = UnityEngine.Random.Range(160, 290);
		}
		if (roadColumnXs.Contains(alley3A))
		{
			alley3A = 0;
		}
		int alley3B = UnityEngine.Random.Range(30, 131);
		if (roadColumnXs.Contains(alley3B))
		{
			alley3B = UnityEngine.Random.Range(30, 131);
		}
		if (roadColumnXs.Contains(alley3B))
		{
			alley3B = 0;
		}
		// Span 4 is the vertical counterpart of span 2 and covers y 25..74.
		Vector2Int alleySpan4 = new Vector2Int(rowY3, rowY1);
		int alley4A = UnityEngine.Random.Range(160, 290);
		if (roadColumnXs.Contains(alley4A))
		{
			alley4A = UnityEngine.Random.Range(160, 290);
		}
		if (roadColumnXs.Contains(alley4A))
		{
			alley4A = 0;
		}
		int alley4B = UnityEngine.Random.Range(30, 131);
		if (roadColumnXs.Contains(alley4B))
		{
			alley4B = UnityEngine.Random.Range(30, 131);
		}
		if (roadColumnXs.Contains(alley4B))
		{
			alley4B = 0;
		}
		// Span 5 runs from the first to the second side column (x 75..224) and crosses the main
		// vertical road. Its upper alley is drawn from 220..289.
		Vector2Int alleySpan5 = new Vector2Int(columnX1, columnX2);
		int alley5A = UnityEngine.Random.Range(220, 290);
		if (roadRowYs.Contains(alley5A))
		{
			alley5A = UnityEngine.Random.Range(220, 290);
		}
		if (roadRowYs.Contains(alley5A))
		{
			alley5A = 0;
		}
		// The lower alley of span 5 is drawn first from 10..89, but the redraw uses 20..70. Either
		// draw can still land in the 18..32 or 68..82 bands, and then the alley is dropped as 0.
		int alley5B = UnityEngine.Random.Range(10, 90);
		if (roadRowYs.Contains(alley5B))
		{
			alley5B = UnityEngine.Random.Range(20, 71);
		}
		if (roadRowYs.Contains(alley5B))
		{
			alley5B = 0;
		}
		// Span 6 is the vertical counterpart of span 5 (y 75..224), with the same pair of ranges
		// tested against roadColumnXs.
		Vector2Int alleySpan6 = new Vector2Int(rowY1, rowY2);
		int alley6A = UnityEngine.Random.Range(220, 290);
		if (roadColumnXs.Contains(alley6A))
		{
			alley6A = UnityEngine.Random.Range(220, 290);
		}
		if (roadColumnXs.Contains(alley6A))
		{
			alley6A = 0;
		}
		int alley6B = UnityEngine.Random.Range(10, 90);
		if (roadColumnXs.Contains(alley6B))
		{
			alley6B = UnityEngine.Random.Range(20, 71);
		}
		if (roadColumnXs.Contains(alley6B))
		{
			alley6B = 0;
		}
		// Base layer: every cell of the map gets model 6000 with no rotation. tileRotation and
		// tileRotZ carry the same angle throughout this method, and the painting step reads only
		// tileRotZ.
		for (int x = 0; x < this.worldMaxX; x++)
		{
			for (int y = 0; y < this.worldMaxY; y++)
			{
				TileData tileData = new TileData();
				tileData.tileModelID = 6000;
				tileData.tilePos = new Vector3Int(x, y, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				this.terrainDataDic_Base.Add(new Vector3Int(x, y, 0), tileData);
			}
		}
		// Vertical roads are carved row by row, all as model 6025, which the auto-tiling pass
		// refines later. Where two passes reach the same cell, roadTiles keeps one entry and the
		// floor dictionary keeps the later write, so each crossing is stored once.
		for (int y = 0; y < this.worldMaxY; y++)
		{
			// Main vertical road: nine cells wide, covering x 146..154 at every y.
			for (int offset = -4; offset < 5; offset++)
			{
				TileData tileData = new TileData();
				tileData.tileModelID = 6025;
				tileData.tilePos = new Vector3Int(center + offset, y, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				// The Contains check keeps roadTiles free of duplicates. Because of that, its
				// length equals the floor dictionary's Count when the auto-tiling loop starts,
				// which that loop depends on.
				if (!roadTiles.Contains(tileData.tilePos))
				{
					roadTiles.Add(tileData.tilePos);
				}
				// Testing ContainsKey before choosing Add or the indexer keeps the write from
				// throwing at crossings, where a cell already has an entry.
				if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
				{
					this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
				}
				else
				{
					this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
				}
			}
			// Side columns are five cells wide (offsets −2..2): x 73..77, 223..227, 23..27 and
			// 273..277. All four are written in the same loop for each row.
			for (int offset = -2; offset < 3; offset++)
			{
				TileData tileData = new TileData();
				tileData.tileModelID = 6025;
				tileData.tilePos = new Vector3Int(columnX1 + offset, y, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				if (!roadTiles.Contains(tileData.tilePos))
				{
					roadTiles.Add(tileData.tilePos);
				}
				if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
				{
					this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
				}
				else
				{
					this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
				}
				tileData = new TileData();
				tileData.tileModelID = 6025;
				tileData.tilePos = new Vector3Int(columnX2 + offset, y, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				if (!roadTiles.Contains(tileData.tilePos))
				{
					roadTiles.Add(tileData.tilePos);
				}
				if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
				{
					this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
				}
				else
				{
					this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
				}
				tileData = new TileData();
				tileData.tileModelID = 6025;
				tileData.tilePos = new Vector3Int(columnX3 + offset, y, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				if (!roadTiles.Contains(tileData.tilePos))
				{
					roadTiles.Add(tileData.tilePos);
				}
				if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
				{
					this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
				}
				else
				{
					this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
				}
				tileData = new TileData();
				tileData.tileModelID = 6025;
				tileData.tilePos = new Vector3Int(columnX4 + offset, y, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				if (!roadTiles.Contains(tileData.tilePos))
				{
					roadTiles.Add(tileData.tilePos);
				}
				if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
				{
					this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
				}
				else
				{
					this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
				}
			}
		}
		// Horizontal roads mirror the vertical pass: the nine-wide main road at y 146..154 and
		// five-wide side rows at y 73..77, 223..227, 23..27 and 273..277, each spanning the full
		// map width.
		for (int x = 0; x < this.worldMaxX; x++)
		{
			for (int offset = -4; offset < 5; offset++)
			{
				TileData tileData = new TileData();
				tileData.tileModelID = 6025;
				tileData.tilePos = new Vector3Int(x, center + offset, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				if (!roadTiles.Contains(tileData.tilePos))
				{
					roadTiles.Add(tileData.tilePos);
				}
				if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
				{
					this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
				}
				else
				{
					this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
				}
			}
			// Side-row cells where a side column already lies are overwritten with an identical
			// 6025 entry, and roadTiles does not grow for them.
			for (int offset = -2; offset < 3; offset++)
			{
				TileData tileData = new TileData();
				tileData.tileModelID = 6025;
				tileData.tilePos = new Vector3Int(x, rowY1 + offset, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				if (!roadTiles.Contains(tileData.tilePos))
				{
					roadTiles.Add(tileData.tilePos);
				}
				if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
				{
					this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
				}
				else
				{
					this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
				}
				tileData = new TileData();
				tileData.tileModelID = 6025;
				tileData.tilePos = new Vector3Int(x, rowY2 + offset, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				if (!roadTiles.Contains(tileData.tilePos))
				{
					roadTiles.Add(tileData.tilePos);
				}
				if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
				{
					this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
				}
				else
				{
					this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
				}
				tileData = new TileData();
				tileData.tileModelID = 6025;
				tileData.tilePos = new Vector3Int(x, rowY3 + offset, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				if (!roadTiles.Contains(tileData.tilePos))
				{
					roadTiles.Add(tileData.tilePos);
				}
				if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
				{
					this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
				}
				else
				{
					this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
				}
				tileData = new TileData();
				tileData.tileModelID = 6025;
				tileData.tilePos = new Vector3Int(x, rowY4 + offset, 0);
				tileData.tileRotation = new Vector3(0f, 0f, 0f);
				tileData.tileRotZ = 0f;
				if (!roadTiles.Contains(tileData.tilePos))
				{
					roadTiles.Add(tileData.tilePos);
				}
				if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
				{
					this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
				}
				else
				{
					this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
				}
			}
		}
		// Alleys are three cells wide (offsets −1..1) and run only along their span, between two
		// side lines. Each alley of the pair is tested separately, so a span can hold zero, one or
		// two alleys.
		for (int x = alleySpan1.x; x < alleySpan1.y; x++)
		{
			for (int offset = -1; offset < 2; offset++)
			{
				// A zero coordinate means the draws above found no clear position, so no cells are
				// written for this alley.
				if (alley1A != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(x, alley1A + offset, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				if (alley1B != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(x, alley1B + offset, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
			}
		}
		// Span 2 alleys run horizontally over x 25..74 at y = alley2A ±1 and alley2B ±1.
		for (int x = alleySpan2.x; x < alleySpan2.y; x++)
		{
			for (int offset = -1; offset < 2; offset++)
			{
				if (alley2A != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(x, alley2A + offset, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				if (alley2B != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(x, alley2B + offset, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
			}
		}
		// Vertical alleys write at x = coordinate ±1 for every y in the span. Here that is y
		// 225..274, between the side rows at 225 and 275.
		for (int y = alleySpan3.x; y < alleySpan3.y; y++)
		{
			for (int offset = -1; offset < 2; offset++)
			{
				if (alley3A != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(alley3A + offset, y, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				if (alley3B != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(alley3B + offset, y, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
			}
		}
		// Span 4 alleys run vertically over y 25..74.
		for (int y = alleySpan4.x; y < alleySpan4.y; y++)
		{
			for (int offset = -1; offset < 2; offset++)
			{
				if (alley4A != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(alley4A + offset, y, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				if (alley4B != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(alley4B + offset, y, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
			}
		}
		// Span 5 alleys run horizontally over x 75..224, so they cross the main vertical road.
		// Their cells inside 146..154 are already road and only get rewritten as 6025.
		for (int x = alleySpan5.x; x < alleySpan5.y; x++)
		{
			for (int offset = -1; offset < 2; offset++)
			{
				if (alley5A != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(x, alley5A + offset, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				if (alley5B != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(x, alley5B + offset, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
			}
		}
		// Span 6 alleys run vertically over y 75..224 and cross the main horizontal road in the
		// same way.
		for (int y = alleySpan6.x; y < alleySpan6.y; y++)
		{
			for (int offset = -1; offset < 2; offset++)
			{
				if (alley6A != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(alley6A + offset, y, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				if (alley6B != 0)
				{
					TileData tileData = new TileData();
					tileData.tileModelID = 6025;
					tileData.tilePos = new Vector3Int(alley6B + offset, y, 0);
					tileData.tileRotation = new Vector3(0f, 0f, 0f);
					tileData.tileRotZ = 0f;
					if (!roadTiles.Contains(tileData.tilePos))
					{
						roadTiles.Add(tileData.tilePos);
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(tileData.tilePos))
					{
						this.terrainDataDic_FloorTile.Add(tileData.tilePos, tileData);
					}
					else
					{
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
			}
		}
		// Auto-tiling pass. index runs to the floor dictionary's Count, which here equals
		// roadTiles.Count because both hold exactly the road cells. Each iteration rewrites only
		// the cell roadTiles[index], picking model and rotation from which of its eight neighbours
		// are road. Later rules overwrite earlier ones, so the order of the blocks sets their
		// priority.
		for (int index = 0; index < this.terrainDataDic_FloorTile.Count; index++)
		{
			// Only the current cell is ever rewritten, so every cell is still 6025 when its turn
			// comes, and the rules below apply to every road cell.
			if (this.terrainDataDic_FloorTile[roadTiles[index]].tileModelID == 6025)
			{
				// Each flag becomes 1 when that neighbour is in the floor dictionary with a model
				// from 6025 to 6039. The range test matters: neighbours earlier in roadTiles have
				// already been rewritten to road variants and must still count as road.
				int left = 0;
				int right = 0;
				int down = 0;
				int up = 0;
				int upLeft = 0;
				int upRight = 0;
				int downRight = 0;
				int downLeft = 0;
				Vector3Int current = roadTiles[index];
				// ContainsKey decides each flag. A neighbour with no floor entry, including one
				// off the map edge, leaves the flag at 0, so road cells on the map border see no
				// road beyond it.
				if (current.x > 0 && this.terrainDataDic_FloorTile.ContainsKey(new Vector3Int(roadTiles[index].x - 1, roadTiles[index].y, 0)))
				{
					int neighborID = this.terrainDataDic_FloorTile[new Vector3Int(roadTiles[index].x - 1, roadTiles[index].y, 0)].tileModelID;
					if (neighborID >= 6025 && neighborID < 6040)
					{
						left = 1;
					}
				}
				current = roadTiles[index];
				if (current.x < this.worldMaxX && this.terrainDataDic_FloorTile.ContainsKey(new Vector3Int(roadTiles[index].x + 1, roadTiles[index].y, 0)))
				{
					int neighborID = this.terrainDataDic_FloorTile[new Vector3Int(roadTiles[index].x + 1, roadTiles[index].y, 0)].tileModelID;
					if (neighborID >= 6025 && neighborID < 6040)
					{
						right = 1;
					}
				}
				current = roadTiles[index];
				// The vertical neighbours are tested the same way, with y in place of x.
				if (current.y > 0 && this.terrainDataDic_FloorTile.ContainsKey(new Vector3Int(roadTiles[index].x, roadTiles[index].y - 1, 0)))
				{
					int neighborID = this.terrainDataDic_FloorTile[new Vector3Int(roadTiles[index].x, roadTiles[index].y - 1, 0)].tileModelID;
					if (neighborID >= 6025 && neighborID < 6040)
					{
						down = 1;
					}
				}
				current = roadTiles[index];
				if (current.y < this.worldMaxY && this.terrainDataDic_FloorTile.ContainsKey(new Vector3Int(roadTiles[index].x, roadTiles[index].y + 1, 0)))
				{
					int neighborID = this.terrainDataDic_FloorTile[new Vector3Int(roadTiles[index].x, roadTiles[index].y + 1, 0)].tileModelID;
					if (neighborID >= 6025 && neighborID < 6040)
					{
						up = 1;
					}
				}
				// Diagonal neighbours are tested the same way. They matter only for the fully
				// surrounded case below, where a missing diagonal marks an inner corner.
				current = roadTiles[index];
				if (current.x > 0)
				{
					current = roadTiles[index];
					if (current.y < this.worldMaxY && this.terrainDataDic_FloorTile.ContainsKey(new Vector3Int(roadTiles[index].x - 1, roadTiles[index].y + 1, 0)))
					{
						int neighborID = this.terrainDataDic_FloorTile[new Vector3Int(roadTiles[index].x - 1, roadTiles[index].y + 1, 0)].tileModelID;
						if (neighborID >= 6025 && neighborID < 6040)
						{
							upLeft = 1;
						}
					}
				}
				current = roadTiles[index];
				if (current.x < this.worldMaxX)
				{
					current = roadTiles[index];
					if (current.y < this.worldMaxY && this.terrainDataDic_FloorTile.ContainsKey(new Vector3Int(roadTiles[index].x + 1, roadTiles[index].y + 1, 0)))
					{
						int neighborID = this.terrainDataDic_FloorTile[new Vector3Int(roadTiles[index].x + 1, roadTiles[index].y + 1, 0)].tileModelID;
						if (neighborID >= 6025 && neighborID < 6040)
						{
							upRight = 1;
						}
					}
				}
				current = roadTiles[index];
				if (current.x > 0)
				{
					current = roadTiles[index];
					if (current.y > 0 && this.terrainDataDic_FloorTile.ContainsKey(new Vector3Int(roadTiles[index].x - 1, roadTiles[index].y - 1, 0)))
					{
						int neighborID = this.terrainDataDic_FloorTile[new Vector3Int(roadTiles[index].x - 1, roadTiles[index].y - 1, 0)].tileModelID;
						if (neighborID >= 6025 && neighborID < 6040)
						{
							downLeft = 1;
						}
					}
				}
				current = roadTiles[index];
				if (current.x < this.worldMaxX)
				{
					current = roadTiles[index];
					if (current.y > 0 && this.terrainDataDic_FloorTile.ContainsKey(new Vector3Int(roadTiles[index].x + 1, roadTiles[index].y - 1, 0)))
					{
						int neighborID = this.terrainDataDic_FloorTile[new Vector3Int(roadTiles[index].x + 1, roadTiles[index].y - 1, 0)].tileModelID;
						if (neighborID >= 6025 && neighborID < 6040)
						{
							downRight = 1;
						}
					}
				}
				// Surrounded cell, with road on all four sides. A missing diagonal gives
				// inner-corner model 6034 turned toward the gap. When several diagonals are
				// missing, the last matching test wins in the order shown. Example: the row road
				// 73..77 meets the main column's left edge at x 146. Cell (146, 77) has road left,
				// right, above and below, but not at (145, 78), so it becomes 6034 at 0°.
				if (left == 1 && right == 1 && down == 1 && up == 1)
				{
					if (upLeft == 0)
					{
						this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
						{
							tileModelID = 6034,
							tilePos = roadTiles[index],
							tileRotation = new Vector3(0f, 0f, 0f),
							tileRotZ = 0f
						};
					}
					// Missing upper-right diagonal: same piece turned 270°.
					if (upRight == 0)
					{
						this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
						{
							tileModelID = 6034,
							tilePos = roadTiles[index],
							tileRotation = new Vector3(0f, 0f, 270f),
							tileRotZ = 270f
						};
					}
					// Missing lower-left diagonal: 90°, overriding the two tests above when they
					// also matched.
					if (downLeft == 0)
					{
						this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
						{
							tileModelID = 6034,
							tilePos = roadTiles[index],
							tileRotation = new Vector3(0f, 0f, 90f),
							tileRotZ = 90f
						};
					}
					// Missing lower-right diagonal: 180°. As the last test, it wins over all three
					// above.
					if (downRight == 0)
					{
						this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
						{
							tileModelID = 6034,
							tilePos = roadTiles[index],
							tileRotation = new Vector3(0f, 0f, 180f),
							tileRotZ = 180f
						};
					}
					// Centre lines of the main roads. Cells on x = 150 or y = 150 more than five
					// cells from the centre become 6033, at 0° on the vertical road and 90° on the
					// horizontal road. The five-cell limit leaves the crossing square 145..155
					// without a line. The centre cell (150, 150) fails both tests.
					if (roadTiles[index].x == center || roadTiles[index].y == center)
					{
						if (roadTiles[index].x == center && (roadTiles[index].y > center + 5 || roadTiles[index].y < center - 5))
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6033,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 0f),
								tileRotZ = 0f
							};
						}
						if (roadTiles[index].y == center && (roadTiles[index].x > center + 5 || roadTiles[index].x < center - 5))
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6033,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 90f),
								tileRotZ = 90f
							};
						}
					}
					// Centre lines of the side roads. A cell on one of the eight side lines
					// becomes 6031 when, measured along its road, it lies outside every crossing
					// band: centre ±5 and each side line ±3. The first test serves column roads
					// (0°) and the second serves row roads (90°).
					if (roadTiles[index].x == columnX1 || roadTiles[index].x == columnX2 || roadTiles[index].x == columnX3 || roadTiles[index].x == columnX4 || roadTiles[index].y == rowY1 || roadTiles[index].y == rowY2 || roadTiles[index].y == rowY3 || roadTiles[index].y == rowY4)
					{
						// A cell on a row line always fails this test, because its own y lies
						// inside that row's ±3 band. Example: (75, 100) is on column 75, and y 100
						// is outside every band, so it gets 6031 at 0°. (75, 75) lies in both
						// bands and keeps its earlier model.
						if ((roadTiles[index].y > center + 5 || roadTiles[index].y < center - 5) && (roadTiles[index].y > rowY1 + 3 || roadTiles[index].y < rowY1 - 3) && (roadTiles[index].y > rowY2 + 3 || roadTiles[index].y < rowY2 - 3) && (roadTiles[index].y > rowY3 + 3 || roadTiles[index].y < rowY3 - 3) && (roadTiles[index].y > rowY4 + 3 || roadTiles[index].y < rowY4 - 3))
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6031,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 0f),
								tileRotZ = 0f
							};
						}
						// The x-based counterpart: a cell on a row line whose x is clear of the
						// centre band and of all four column bands gets the line at 90°.
						if ((roadTiles[index].x > center + 5 || roadTiles[index].x < center - 5) && (roadTiles[index].x > columnX1 + 3 || roadTiles[index].x < columnX1 - 3) && (roadTiles[index].x > columnX2 + 3 || roadTiles[index].x < columnX2 - 3) && (roadTiles[index].x > columnX3 + 3 || roadTiles[index].x < columnX3 - 3) && (roadTiles[index].x > columnX4 + 3 || roadTiles[index].x < columnX4 - 3))
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6031,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 90f),
								tileRotZ = 90f
							};
						}
					}
				}
				// Outer corners, where exactly two adjacent sides are road, get 6026 turned by the
				// pair present: right and down 0°, left and down 270°, right and up 90°, left and
				// up 180°. Other patterns, such as road only left and right, match nothing here
				// and keep their earlier model.
				if (left == 0 && up == 0 && right == 1 && down == 1)
				{
					this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
					{
						tileModelID = 6026,
						tilePos = roadTiles[index],
						tileRotation = new Vector3(0f, 0f, 0f),
						tileRotZ = 0f
					};
				}
				if (right == 0 && up == 0 && left == 1 && down == 1)
				{
					this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
					{
						tileModelID = 6026,
						tilePos = roadTiles[index],
						tileRotation = new Vector3(0f, 0f, 270f),
						tileRotZ = 270f
					};
				}
				if (left == 0 && up == 1 && right == 1 && down == 0)
				{
					this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
					{
						tileModelID = 6026,
						tilePos = roadTiles[index],
						tileRotation = new Vector3(0f, 0f, 90f),
						tileRotZ = 90f
					};
				}
				if (right == 0 && up == 1 && left == 1 && down == 0)
				{
					this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
					{
						tileModelID = 6026,
						tilePos = roadTiles[index],
						tileRotation = new Vector3(0f, 0f, 180f),
						tileRotZ = 180f
					};
				}
				// Straight edges, where three sides are road, get 6027 turned toward the missing
				// side: up 0°, down 180°, left 90°, right 270°. Example: (146, 100) on the main
				// column's left edge, with no alley there, has road right, up and down only, so it
				// becomes 6027 at 90°.
				if (left == 1 && right == 1 && up == 0 && down == 1)
				{
					this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
					{
						tileModelID = 6027,
						tilePos = roadTiles[index],
						tileRotation = new Vector3(0f, 0f, 0f),
						tileRotZ = 0f
					};
				}
				if (left == 1 && right == 1 && up == 1 && down == 0)
				{
					this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
					{
						tileModelID = 6027,
						tilePos = roadTiles[index],
						tileRotation = new Vector3(0f, 0f, 180f),
						tileRotZ = 180f
					};
				}
				if (left == 0 && right == 1 && up == 1 && down == 1)
				{
					this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
					{
						tileModelID = 6027,
						tilePos = roadTiles[index],
						tileRotation = new Vector3(0f, 0f, 90f),
						tileRotZ = 90f
					};
				}
				if (left == 1 && right == 0 && up == 1 && down == 1)
				{
					this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
					{
						tileModelID = 6027,
						tilePos = roadTiles[index],
						tileRotation = new Vector3(0f, 0f, 270f),
						tileRotZ = 270f
					};
				}
				// Stripes around the central crossing, limited to the 15×15 square centre ±7. Each
				// approach gets two rows of 6037 across the nine-wide road, six and seven cells
				// from the centre, facing opposite ways. The end cells at ±4 use 6038 and 6039
				// instead. These writes replace edge and centre-line models set above.
				if (roadTiles[index].x >= center - 7 && roadTiles[index].x <= center + 7 && roadTiles[index].y >= center - 7 && roadTiles[index].y <= center + 7)
				{
					// Top and bottom approaches, first row: y 157 and y 144 at 0°. The left end, x
					// 146, takes 6038 and the right end, x 154, takes 6039.
					if (roadTiles[index].x <= center + 4 && roadTiles[index].x >= center - 4 && (roadTiles[index].y == center + 7 || roadTiles[index].y == center - 6))
					{
						this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
						{
							tileModelID = 6037,
							tilePos = roadTiles[index],
							tileRotation = new Vector3(0f, 0f, 0f),
							tileRotZ = 0f
						};
						if (roadTiles[index].x == center - 4)
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6038,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 0f),
								tileRotZ = 0f
							};
						}
						if (roadTiles[index].x == center + 4)
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6039,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 0f),
								tileRotZ = 0f
							};
						}
					}
					// Partner rows at y 156 and y 143, turned 180°, so the end models swap: x 146
					// takes 6039 and x 154 takes 6038.
					if (roadTiles[index].x <= center + 4 && roadTiles[index].x >= center - 4 && (roadTiles[index].y == center + 6 || roadTiles[index].y == center - 7))
					{
						this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
						{
							tileModelID = 6037,
							tilePos = roadTiles[index],
							tileRotation = new Vector3(0f, 0f, 180f),
							tileRotZ = 180f
						};
						if (roadTiles[index].x == center - 4)
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6039,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 180f),
								tileRotZ = 180f
							};
						}
						if (roadTiles[index].x == center + 4)
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6038,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 180f),
								tileRotZ = 180f
							};
						}
					}
					// Left and right approaches: rows at x 156 and x 143, turned 90°. The upper
					// end, y 154, takes 6039 and the lower end, y 146, takes 6038.
					if (roadTiles[index].y <= center + 4 && roadTiles[index].y >= center - 4 && (roadTiles[index].x == center + 6 || roadTiles[index].x == center - 7))
					{
						this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
						{
							tileModelID = 6037,
							tilePos = roadTiles[index],
							tileRotation = new Vector3(0f, 0f, 90f),
							tileRotZ = 90f
						};
						if (roadTiles[index].y == center + 4)
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6039,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 90f),
								tileRotZ = 90f
							};
						}
						if (roadTiles[index].y == center - 4)
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6038,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 90f),
								tileRotZ = 90f
							};
						}
					}
					// Partner rows at x 157 and x 144, turned 270°, with the end models swapped
					// relative to the 90° rows.
					if (roadTiles[index].y <= center + 4 && roadTiles[index].y >= center - 4 && (roadTiles[index].x == center + 7 || roadTiles[index].x == center - 6))
					{
						this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
						{
							tileModelID = 6037,
							tilePos = roadTiles[index],
							tileRotation = new Vector3(0f, 0f, 270f),
							tileRotZ = 270f
						};
						if (roadTiles[index].y == center + 4)
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6038,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 270f),
								tileRotZ = 270f
							};
						}
						if (roadTiles[index].y == center - 4)
						{
							this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
							{
								tileModelID = 6039,
								tilePos = roadTiles[index],
								tileRotation = new Vector3(0f, 0f, 270f),
								tileRotZ = 270f
							};
						}
					}
				}
				// Stripes where side roads meet other roads. Cells inside the main road square
				// (either coordinate in 146..154) are excluded, and the cell's x or y must fall in
				// a keep-out band. The inner tests pick stripe rows two cells before each
				// crossing: y = rowY − 4 or centre − 6 below it, rowY + 4 or centre + 6 above it,
				// and the x equivalents left and right.
				if ((roadColumnXs.Contains(roadTiles[index].x) || roadRowYs.Contains(roadTiles[index].y)) && (roadTiles[index].x < center - 4 || roadTiles[index].x > center + 4) && (roadTiles[index].y < center - 4 || roadTiles[index].y > center + 4))
				{
					// Stripes across a column road just below a crossing, at 0°. The cell at
					// column − 2 gets 6038, the cell at column + 2 gets 6039, and the middle three
					// get 6037. Example: on column 75 below row 75 the stripe row is y 71, so (73,
					// 71) becomes 6038, (77, 71) becomes 6039 and (74..76, 71) become 6037.
					if (center - 6 == roadTiles[index].y || rowY1 - 4 == roadTiles[index].y || rowY2 - 4 == roadTiles[index].y || rowY3 - 4 == roadTiles[index].y || rowY4 - 4 == roadTiles[index].y)
					{
						if ((roadTiles[index].x >= center - 4 && roadTiles[index].x <= center + 4) || (roadTiles[index].x >= columnX1 - 3 && roadTiles[index].x <= columnX1 + 3) || (roadTiles[index].x >= columnX2 - 3 && roadTiles[index].x <= columnX2 + 3) || (roadTiles[index].x >= columnX3 - 3 && roadTiles[index].x <= columnX3 + 3) || (roadTiles[index].x >= columnX4 - 3 && roadTiles[index].x <= columnX4 + 3))
						{
							// x + 2 equal to a column centre identifies the cell on that road's
							// left edge; x − 2 in the next test identifies the right edge.
							if (roadTiles[index].x + 2 == columnX1 || roadTiles[index].x + 2 == columnX2 || roadTiles[index].x + 2 == columnX3 || roadTiles[index].x + 2 == columnX4)
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6038,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 0f),
									tileRotZ = 0f
								};
							}
							else if (roadTiles[index].x - 2 == columnX1 || roadTiles[index].x - 2 == columnX2 || roadTiles[index].x - 2 == columnX3 || roadTiles[index].x - 2 == columnX4)
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6039,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 0f),
									tileRotZ = 0f
								};
							}
							else
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6037,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 0f),
									tileRotZ = 0f
								};
							}
						}
					}
					// The same stripes just above a crossing (y = rowY + 4 or centre + 6), turned
					// 180° with the end models swapped.
					if (center + 6 == roadTiles[index].y || rowY1 + 4 == roadTiles[index].y || rowY2 + 4 == roadTiles[index].y || rowY3 + 4 == roadTiles[index].y || rowY4 + 4 == roadTiles[index].y)
					{
						if ((roadTiles[index].x >= center - 4 && roadTiles[index].x <= center + 4) || (roadTiles[index].x >= columnX1 - 3 && roadTiles[index].x <= columnX1 + 3) || (roadTiles[index].x >= columnX2 - 3 && roadTiles[index].x <= columnX2 + 3) || (roadTiles[index].x >= columnX3 - 3 && roadTiles[index].x <= columnX3 + 3) || (roadTiles[index].x >= columnX4 - 3 && roadTiles[index].x <= columnX4 + 3))
						{
							if (roadTiles[index].x + 2 == columnX1 || roadTiles[index].x + 2 == columnX2 || roadTiles[index].x + 2 == columnX3 || roadTiles[index].x + 2 == columnX4)
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6039,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 180f),
									tileRotZ = 180f
								};
							}
							else if (roadTiles[index].x - 2 == columnX1 || roadTiles[index].x - 2 == columnX2 || roadTiles[index].x - 2 == columnX3 || roadTiles[index].x - 2 == columnX4)
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6038,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 180f),
									tileRotZ = 180f
								};
							}
							else
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6037,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 180f),
									tileRotZ = 180f
								};
							}
						}
					}
					// Stripes across a row road just left of a crossing (x = columnX − 4 or centre
					// − 6), at 270°. The cell at row − 2 gets 6039, the cell at row + 2 gets 6038,
					// and the rest get 6037.
					if (center - 6 == roadTiles[index].x || columnX1 - 4 == roadTiles[index].x || columnX2 - 4 == roadTiles[index].x || columnX3 - 4 == roadTiles[index].x || columnX4 - 4 == roadTiles[index].x)
					{
						if ((roadTiles[index].y >= center - 4 && roadTiles[index].y <= center + 4) || (roadTiles[index].y >= rowY1 - 3 && roadTiles[index].y <= rowY1 + 3) || (roadTiles[index].y >= rowY2 - 3 && roadTiles[index].y <= rowY2 + 3) || (roadTiles[index].y >= rowY3 - 3 && roadTiles[index].y <= rowY3 + 3) || (roadTiles[index].y >= rowY4 - 3 && roadTiles[index].y <= rowY4 + 3))
						{
							if (roadTiles[index].y + 2 == rowY1 || roadTiles[index].y + 2 == rowY2 || roadTiles[index].y + 2 == rowY3 || roadTiles[index].y + 2 == rowY4)
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6039,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 270f),
									tileRotZ = 270f
								};
							}
							else if (roadTiles[index].y - 2 == rowY1 || roadTiles[index].y - 2 == rowY2 || roadTiles[index].y - 2 == rowY3 || roadTiles[index].y - 2 == rowY4)
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6038,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 270f),
									tileRotZ = 270f
								};
							}
							else
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6037,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 270f),
									tileRotZ = 270f
								};
							}
						}
					}
					// Stripes just right of a crossing (x = columnX + 4 or centre + 6), at 90°,
					// with the end models swapped again.
					if (center + 6 == roadTiles[index].x || columnX1 + 4 == roadTiles[index].x || columnX2 + 4 == roadTiles[index].x || columnX3 + 4 == roadTiles[index].x || columnX4 + 4 == roadTiles[index].x)
					{
						if ((roadTiles[index].y >= center - 4 && roadTiles[index].y <= center + 4) || (roadTiles[index].y >= rowY1 - 3 && roadTiles[index].y <= rowY1 + 3) || (roadTiles[index].y >= rowY2 - 3 && roadTiles[index].y <= rowY2 + 3) || (roadTiles[index].y >= rowY3 - 3 && roadTiles[index].y <= rowY3 + 3) || (roadTiles[index].y >= rowY4 - 3 && roadTiles[index].y <= rowY4 + 3))
						{
							if (roadTiles[index].y + 2 == rowY1 || roadTiles[index].y + 2 == rowY2 || roadTiles[index].y + 2 == rowY3 || roadTiles[index].y + 2 == rowY4)
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6038,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 90f),
									tileRotZ = 90f
								};
							}
							else if (roadTiles[index].y - 2 == rowY1 || roadTiles[index].y - 2 == rowY2 || roadTiles[index].y - 2 == rowY3 || roadTiles[index].y - 2 == rowY4)
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6039,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 90f),
									tileRotZ = 90f
								};
							}
							else
							{
								this.terrainDataDic_FloorTile[roadTiles[index]] = new TileData
								{
									tileModelID = 6037,
									tilePos = roadTiles[index],
									tileRotation = new Vector3(0f, 0f, 90f),
									tileRotZ = 90f
								};
							}
						}
					}
				}
			}
		}
		// Every cell still without a floor entry, meaning every non-road cell, is listed in
		// column-major order (x outer, y inner). In that order the first free cell met in any
		// block is its bottom-left corner, and the zone pass below relies on that.
		List<Vector3Int> freeTiles = new List<Vector3Int>();
		for (int x = 0; x < this.worldMaxX; x++)
		{
			for (int y = 0; y < this.worldMaxY; y++)
			{
				if (!this.terrainDataDic_FloorTile.ContainsKey(new Vector3Int(x, y, 0)))
				{
					Vector3Int cell = new Vector3Int(x, y, 0);
					// Appending here cannot affect the auto-tiling pass, which has finished. Only
					// freeTiles is read from now on.
					roadTiles.Add(cell);
					freeTiles.Add(cell);
				}
			}
		}
		// zones maps each block's bottom-left cell to its width and height in cells. The building
		// pass below walks its keys.
		Dictionary<Vector3Int, Vector2Int> zones = new Dictionary<Vector3Int, Vector2Int>();
		// Greedy rectangle carving. A free cell not yet claimed starts a new zone, which grows
		// right until it meets a claimed cell and then grows upward row by row, claiming each new
		// cell as 6044. Later free cells that were claimed this way are skipped when their turn
		// comes in freeTiles.
		for (int index = 0; index < freeTiles.Count; index++)
		{
			if (!this.terrainDataDic_FloorTile.ContainsKey(freeTiles[index]))
			{
				Vector3Int start = new Vector3Int(freeTiles[index].x, freeTiles[index].y, 0);
				// width counts the start cell, which is not added to the dictionary here. It is
				// written only when the building pass floors the whole zone.
				int width = 1;
				for (int step = 1; step < this.worldMaxX; step++)
				{
					Vector3Int next = start + new Vector3Int(step, 0, 0);
					// Growth stops at the first cell already in the floor dictionary (a road, or a
					// cell claimed by an earlier zone), or once x passes worldMaxX. Example: a
					// start at (28, 28), between column roads 23..27 and 73..77, grows through x
					// 72 and stops at 73, giving width 45.
					if (next.x > this.worldMaxX || this.terrainDataDic_FloorTile.ContainsKey(start + new Vector3Int(step, 0, 0)))
					{
						break;
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(start + new Vector3Int(step, 0, 0)))
					{
						this.terrainDataDic_FloorTile.Add(start + new Vector3Int(step, 0, 0), new TileData
						{
							tileModelID = 6044,
							tilePos = start + new Vector3Int(step, 0, 0),
							tileRotation = new Vector3(0f, 0f, 0f)
						});
						// width grows by one per claimed cell, so it ends as the count of cells
						// from the start up to, but not including, the stopping cell.
						width++;
					}
				}
				int height = 1;
				// Upward growth tests only the left column. Each new row is then filled across the
				// full width, adding cells only where absent, so the recorded rectangle assumes
				// the block has straight sides. Continuing the example, rows stop at y 73, the
				// side-row road, giving height 45 and a 45×45 zone.
				for (int step = 1; step < this.worldMaxY; step++)
				{
					Vector3Int next = start + new Vector3Int(0, step, 0);
					if (next.y > this.worldMaxY || this.terrainDataDic_FloorTile.ContainsKey(start + new Vector3Int(0, step, 0)))
					{
						break;
					}
					if (!this.terrainDataDic_FloorTile.ContainsKey(start + new Vector3Int(0, step, 0)))
					{
						this.terrainDataDic_FloorTile.Add(start + new Vector3Int(0, step, 0), new TileData
						{
							tileModelID = 6044,
							tilePos = start + new Vector3Int(0, step, 0),
							tileRotation = new Vector3(0f, 0f, 0f)
						});
						height++;
						// k starts at 1 because the row's leftmost cell was claimed just above.
						for (int k = 1; k < width; k++)
						{
							if (!this.terrainDataDic_FloorTile.ContainsKey(start + new Vector3Int(0, step, 0) + new Vector3Int(k, 0, 0)))
							{
								this.terrainDataDic_FloorTile.Add(start + new Vector3Int(0, step, 0) + new Vector3Int(k, 0, 0), new TileData
								{
									tileModelID = 6044,
									tilePos = start + new Vector3Int(0, step, 0) + new Vector3Int(k, 0, 0),
									tileRotation = new Vector3(0f, 0f, 0f)
								});
							}
						}
					}
				}
				// Keys are distinct: each start cell was unclaimed when chosen, and no later
				// iteration picks the same cell.
				zones.Add(start, new Vector2Int(width, height));
			}
		}
		// With isAll set, both dictionaries are painted onto the child tilemaps. This runs before
		// the building pass, so zone cells are drawn with the 6044 claim model, and each zone's
		// start cell gets no floor tile. Floor changes made further down are not painted by this
		// block.
		if (this.isAll)
		{
			// Both tilemaps are looked up once here rather than once per cell.
			Tilemap baseMap = base.transform.GetChild(0).GetChild(0).GetComponent<Tilemap>();
			Tilemap floorMap = base.transform.GetChild(0).GetChild(1).GetComponent<Tilemap>();
			for (int x = 0; x < this.worldMaxX; x++)
			{
				for (int y = 0; y < this.worldMaxY; y++)
				{
					if (this.terrainDataDic_Base.ContainsKey(new Vector3Int(x, y, 0)))
					{
						// Every tileModelID used must be a key of ResourcesHub.tileBaseDic, since
						// the dictionary indexer throws on a missing key.
						baseMap.SetTile(new Vector3Int(x, y, 0), ManagerBase<ResourcesHub>.Instance.tileBaseDic[this.terrainDataDic_Base[new Vector3Int(x, y, 0)].tileModelID]);
						Matrix4x4 baseMatrix = baseMap.GetTransformMatrix(new Vector3Int(x, y, 0));
						Quaternion baseRotation = baseMatrix.rotation;
						// A transform matrix is written only when the tile's current z angle
						// differs from tileRotZ, so unrotated tiles keep the matrix they have.
						// eulerAngles reports 0..360, matching the stored values of 0, 90, 180 and
						// 270.
						if (baseRotation.eulerAngles.z != this.terrainDataDic_Base[new Vector3Int(x, y, 0)].tileRotZ)
						{
							Matrix4x4 baseTarget = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0f, 0f, this.terrainDataDic_Base[new Vector3Int(x, y, 0)].tileRotZ), Vector3.one);
							baseMap.SetTransformMatrix(new Vector3Int(x, y, 0), baseTarget);
						}
					}
					if (this.terrainDataDic_FloorTile.ContainsKey(new Vector3Int(x, y, 0)))
					{
						// The floor tilemap is handled the same way, so road pieces show the model
						// and rotation the auto-tiling pass chose.
						floorMap.SetTile(new Vector3Int(x, y, 0), ManagerBase<ResourcesHub>.Instance.tileBaseDic[this.terrainDataDic_FloorTile[new Vector3Int(x, y, 0)].tileModelID]);
						Matrix4x4 floorMatrix = floorMap.GetTransformMatrix(new Vector3Int(x, y, 0));
						Quaternion floorRotation = floorMatrix.rotation;
						if (floorRotation.eulerAngles.z != this.terrainDataDic_FloorTile[new Vector3Int(x, y, 0)].tileRotZ)
						{
							Matrix4x4 floorTarget = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0f, 0f, this.terrainDataDic_FloorTile[new Vector3Int(x, y, 0)].tileRotZ), Vector3.one);
							floorMap.SetTransformMatrix(new Vector3Int(x, y, 0), floorTarget);
						}
					}
				}
			}
		}
		// hardCode values 1 to 5 set exactly one of these flags, and any other value leaves all
		// five at 0. Flags 1 to 4 each allow one special building group in the zone pass, and flag
		// 5 triggers the fixed 715 placement below.
		int special1 = 0;
		if (this.hardCode == 1)
		{
			special1 = 1;
		}
		int special2 = 0;
		if (this.hardCode == 2)
		{
			special2 = 1;
		}
		int special3 = 0;
		if (this.hardCode == 3)
		{
			special3 = 1;
		}
		int special4 = 0;
		if (this.hardCode == 4)
		{
			special4 = 1;
		}
		int special5 = 0;
		if (this.hardCode == 5)
		{
			special5 = 1;
		}
		// Each quota is 0 or 1, set by its own Lottery(100) draw, and allows one placement of the
		// matching group (736, 735, 712, 713, 714). The mission and regular branches for 713, 735
		// and 736 both require the quota, so each of those groups appears at most once per map.
		int quota736 = 0;
		if (ToolManager.Lottery(100))
		{
			quota736 = 1;
		}
		int quota735 = 0;
		if (ToolManager.Lottery(100))
		{
			quota735 = 1;
		}
		int quota712 = 0;
		if (ToolManager.Lottery(100))
		{
			quota712 = 1;
		}
		int quota713 = 0;
		if (ToolManager.Lottery(100))
		{
			quota713 = 1;
		}
		int quota714 = 0;
		if (ToolManager.Lottery(100))
		{
			quota714 = 1;
		}
		// Caps on how often each group may be placed. Integer Range excludes its maximum, so
		// limit716 is 4..6, limit723 and limit728 are 1..2, limit722 is 3..4, and limit710 and
		// limit732 are 4..5.
		int limit716 = UnityEngine.Random.Range(4, 7);
		int limit723 = UnityEngine.Random.Range(1, 3);
		int limit722 = UnityEngine.Random.Range(3, 5);
		int limit710 = UnityEngine.Random.Range(4, 6);
		int limit732 = UnityEngine.Random.Range(4, 6);
		int limit728 = UnityEngine.Random.Range(1, 3);
		// These results are not kept, but each call still advances Unity's shared random state.
		// Removing or reordering them changes every later draw for the same seed.
		UnityEngine.Random.Range(1, 4);
		UnityEngine.Random.Range(0, 2);
		UnityEngine.Random.Range(0, 2);
		UnityEngine.Random.Range(0, 2);
		UnityEngine.Random.Range(0, 2);
		UnityEngine.Random.Range(0, 2);
		UnityEngine.Random.Range(1, 3);
		UnityEngine.Random.Range(1, 3);
		UnityEngine.Random.Range(1, 4);
		// limit709 is 1..2. The group limits are shared: A (708 and 707) is 5..7, B (706 and 705)
		// is 5..9, and C (703, 704, 701 and 702) is 8..12.
		int limit709 = UnityEngine.Random.Range(1, 3);
		int limitGroupA = UnityEngine.Random.Range(5, 8);
		int limitGroupB = UnityEngine.Random.Range(5, 10);
		int limitGroupC = UnityEngine.Random.Range(8, 13);
		UnityEngine.Random.Range(6, 10);
		// The minimap's data is reset before any building group is created.
		ManagerBase<MiniMapNew>.Instance.ResetData();
		// With hardCode 5, group 715 is placed once at the fixed world point (101, 101),
		// independent of the zone layout, and special5 is then cleared.
		if (special5 > 0)
		{
			special5 = 0;
			// Placement pattern used throughout: take a pooled instance of the group's prefab,
			// parent it to this manager, position it, call ResetData on its BuildingGroupControl,
			// then pass it with its id and position to GetBuildingObs.
			GameObject hall = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[715]);
			hall.transform.parent = base.transform;
			hall.transform.position = new Vector3(101f, 101f);
			hall.transform.GetComponent<BuildingGroupControl>().ResetData();
			this.GetBuildingObs(hall, 715, hall.transform.position);
		}
		// bigMissionSlot allows one mission-driven large group (713, 735 or 736) per map, and
		// smallMissionSlot allows one mission-driven smaller group (714, 710 or 732). The two
		// slots are independent, so one map can have both.
		int bigMissionSlot = 1;
		int smallMissionSlot = 1;
		// Each zone gets at most one main group. placed is set by the first branch that builds
		// there, and every later branch tests !placed. Order: mission groups, hardCode specials,
		// quota groups, the remaining mission groups, then the random families and the plain-floor
		// fallback.
		foreach (Vector3Int origin in zones.Keys)
		{
			bool placed = false;
			// Missions 60036 or 60038 reserve a zone of at least 64×67 for group 713 while
			// quota713 is unspent. This branch and the 735 and 736 mission branches do not run
			// under hardCode 5.
			if ((ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60036) || ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038)) && this.hardCode != 5 && !placed && quota713 > 0 && bigMissionSlot > 0 && zones[origin].x >= 64 && zones[origin].y >= 67)
			{
				// Clearing the slot before building keeps every later zone out of this branch and
				// the 735 and 736 mission branches.
				bigMissionSlot = 0;
				quota713--;
				placed = true;
				if (this.hardCode == 5)
				{
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6001;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
				}
				else
				{
					// The main group sits two cells in from the zone's bottom-left corner. Adding
					// a Vector3Int offset and assigning the result to position converts it to a
					// Vector3, so the group lands on whole-cell coordinates.
					GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[713]);
					main.transform.parent = base.transform;
					main.transform.position = origin + new Vector3Int(2, 2, 0);
					main.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(main, 713, main.transform.position);
					// The whole zone is floored with 6001, replacing every 6044 claim cell
					// including the start cell.
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6001;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
					// Leftover space right of and above group 713 may take one extra group on each
					// side. The extras start 66 and 69 cells in and need at least 22 spare cells.
					// Example: a 90×100 zone has 24 spare to the right, so an extra goes at origin
					// + (68, 2), and 31 spare above, so another goes at origin + (2, 71).
					int offsetX = 66;
					int offsetY = 69;
					if (zones[origin].x - offsetX >= 22)
					{
						// Each extra's kind comes from its own Lottery(50): 727 or 725 on the
						// right, 727 or 726 above.
						if (ToolManager.Lottery(50))
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 727, extra.transform.position);
						}
						else
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 725, extra.transform.position);
						}
					}
					if (zones[origin].y - offsetY >= 22)
					{
						if (ToolManager.Lottery(50))
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 727, extra.transform.position);
						}
						else
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 726, extra.transform.position);
						}
					}
				}
			}
			// Mission 60029 reserves a zone of at least 50×50 for group 735. It shares
			// bigMissionSlot with the 713 and 736 mission branches, so only one of them fires per
			// map.
			if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60029) && this.hardCode != 5 && !placed && quota735 > 0 && bigMissionSlot > 0 && zones[origin].x >= 50 && zones[origin].y >= 50)
			{
				bigMissionSlot = 0;
				quota735--;
				placed = true;
				if (this.hardCode == 5)
				{
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6013;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
				}
				else
				{
					// Group 735 and most groups below floor their zone with 6013 instead of 6001.
					GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[735]);
					main.transform.parent = base.transform;
					main.transform.position = origin + new Vector3Int(2, 2, 0);
					main.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(main, 735, main.transform.position);
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6013;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
					// Extras for the 50-sized groups start 52 cells in. With 22 or more spare
					// cells to the right, a 727 goes at (54, 2) and a 725 at (54, 78); with 12 to
					// 21 spare, two 726 go at (54, 2) and (54, 28). Above, 22 or more spare gives
					// a 727 at (2, 54) and a 726 at (78, 54), and 12 to 21 gives two 725 at (2,
					// 54) and (28, 54). Example: a 66-wide zone has 14 spare, so it gets two 726.
					int offsetX = 52;
					int offsetY = 52;
					if (zones[origin].x - offsetX >= 22)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 727, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(2, 26, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 725, extra.transform.position);
					}
					else if (zones[origin].x - offsetX >= 12)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 726, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 26, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 726, extra.transform.position);
					}
					if (zones[origin].y - offsetY >= 22)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 727, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(26, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 726, extra.transform.position);
					}
					else if (zones[origin].y - offsetY >= 12)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 725, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(26, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 725, extra.transform.position);
					}
				}
			}
			// Mission 60022 reserves a zone of at least 50×50 for group 736. It shares
			// bigMissionSlot, and its extras follow the 52-offset layout used for 735.
			if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60022) && this.hardCode != 5 && !placed && quota736 > 0 && bigMissionSlot > 0 && zones[origin].x >= 50 && zones[origin].y >= 50)
			{
				bigMissionSlot = 0;
				quota736--;
				placed = true;
				if (this.hardCode == 5)
				{
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6013;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
				}
				else
				{
					GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[736]);
					main.transform.parent = base.transform;
					main.transform.position = origin + new Vector3Int(2, 2, 0);
					main.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(main, 736, main.transform.position);
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6013;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
					int offsetX = 52;
					int offsetY = 52;
					if (zones[origin].x - offsetX >= 22)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 727, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(2, 26, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 725, extra.transform.position);
					}
					else if (zones[origin].x - offsetX >= 12)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 726, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 26, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 726, extra.transform.position);
					}
					if (zones[origin].y - offsetY >= 22)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 727, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(26, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 726, extra.transform.position);
					}
					else if (zones[origin].y - offsetY >= 12)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 725, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(26, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 725, extra.transform.position);
					}
				}
			}
			// Mission 60038 reserves a zone of at least 36×40 for group 714 through
			// smallMissionSlot. quota714 is decremented without a test, so afterwards it is at
			// most 0 and the regular 714 branch, which needs quota714 > 0, no longer fires.
			if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038) && this.hardCode != 5 && !placed && smallMissionSlot > 0 && zones[origin].x >= 36 && zones[origin].y >= 40)
			{
				smallMissionSlot = 0;
				quota714--;
				placed = true;
				if (this.hardCode == 5)
				{
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6013;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
				}
				else
				{
					GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[714]);
					main.transform.parent = base.transform;
					main.transform.position = origin + new Vector3Int(2, 2, 0);
					main.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(main, 714, main.transform.position);
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6013;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
					// The space right of and above group 714 is filled through PutBuildingQuick,
					// whose third argument is 0 here. Here restX = width − 38 and restY = height −
					// 42. Example: a 60×100 zone has restX 22, giving strips at (38, 2) and (38,
					// 22). Its restY of 58 gives strips starting at y 42 (height 58), 64 (height
					// 36) and 86 (height 14).
					int restX = zones[origin].x - 38;
					int restY = zones[origin].y - 42;
					if (restX >= 14)
					{
						this.PutBuildingQuick(origin + new Vector3Int(38, 2, 0), new Vector2Int(restX, zones[origin].y), 0);
					}
					if (restX >= 14)
					{
						this.PutBuildingQuick(origin + new Vector3Int(38, 22, 0), new Vector2Int(restX, 38), 0);
					}
					if (restY >= 12)
					{
						this.PutBuildingQuick(origin + new Vector3Int(0, 42, 0), new Vector2Int(zones[origin].x, restY), 0);
					}
					if (restY >= 34)
					{
						// The subtracted 20 + 2 equals the 22-cell shift between strip starts 42
						// and 64, so this strip ends where the first one does. The next strip
						// subtracts twice that for its 44-cell shift to y 86.
						this.PutBuildingQuick(origin + new Vector3Int(0, 64, 0), new Vector2Int(zones[origin].x, restY - 20 - 2), 0);
					}
					if (restY >= 56)
					{
						this.PutBuildingQuick(origin + new Vector3Int(0, 86, 0), new Vector2Int(zones[origin].x, restY - 20 - 2 - 20 - 2), 0);
					}
				}
			}
			// hardCode 1 special: the first zone reaching this test with at least 50×50 gets group
			// 729 and the 52-offset extras. A smaller zone leaves special1 set for a later zone.
			if (special1 > 0 && !placed)
			{
				int offsetX = 0;
				int offsetY = 0;
				if (zones[origin].x >= 50 && zones[origin].y >= 50)
				{
					special1--;
					placed = true;
					GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[729]);
					main.transform.parent = base.transform;
					main.transform.position = origin + new Vector3Int(2, 2, 0);
					main.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(main, 729, main.transform.position);
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6013;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
					// offsetX and offsetY start at 0 and become 52 here, the same offsets the
					// other 50-sized groups use.
					offsetX += 52;
					offsetY += 52;
					if (zones[origin].x - offsetX >= 22)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 727, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(2, 26, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 725, extra.transform.position);
					}
					else if (zones[origin].x - offsetX >= 12)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 726, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 26, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 726, extra.transform.position);
					}
					if (zones[origin].y - offsetY >= 22)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 727, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(26, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 726, extra.transform.position);
					}
					else if (zones[origin].y - offsetY >= 12)
					{
						GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 725, extra.transform.position);
						extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
						extra.transform.parent = base.transform;
						extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(26, 2, 0);
						extra.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(extra, 725, extra.transform.position);
					}
				}
			}
			// hardCode 2 special: group 730 in the first free zone of at least 50×50, with the
			// 52-offset extras.
			if (special2 > 0 && !placed && zones[origin].x >= 50 && zones[origin].y >= 50)
			{
				special2--;
				placed = true;
				GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[730]);
				main.transform.parent = base.transform;
				main.transform.position = origin + new Vector3Int(2, 2, 0);
				main.transform.GetComponent<BuildingGroupControl>().ResetData();
				this.GetBuildingObs(main, 730, main.transform.position);
				for (int i = 0; i < zones[origin].x; i++)
				{
					for (int j = 0; j < zones[origin].y; j++)
					{
						TileData tileData = new TileData();
						tileData.tileModelID = 6013;
						tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
						tileData.tileRotation = new Vector3(0f, 0f, 0f);
						tileData.tileRotZ = 0f;
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				int offsetX = 52;
				int offsetY = 52;
				if (zones[origin].x - offsetX >= 22)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 727, extra.transform.position);
					extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(2, 26, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 725, extra.transform.position);
				}
				else if (zones[origin].x - offsetX >= 12)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 726, extra.transform.position);
					extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 26, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 726, extra.transform.position);
				}
				if (zones[origin].y - offsetY >= 22)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 727, extra.transform.position);
					extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(26, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 726, extra.transform.position);
				}
				else if (zones[origin].y - offsetY >= 12)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 725, extra.transform.position);
					extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(26, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 725, extra.transform.position);
				}
			}
			// hardCode 3 special: group 738 needs only 33×33. Its extras start 35 cells in and are
			// single groups: a 727 (22 or more spare) or a 726 (12 to 21 spare) to the right, and
			// a 727 or a 725 above.
			if (special3 > 0 && !placed && zones[origin].x >= 33 && zones[origin].y >= 33)
			{
				special3--;
				placed = true;
				GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[738]);
				main.transform.parent = base.transform;
				main.transform.position = origin + new Vector3Int(2, 2, 0);
				main.transform.GetComponent<BuildingGroupControl>().ResetData();
				this.GetBuildingObs(main, 738, main.transform.position);
				for (int i = 0; i < zones[origin].x; i++)
				{
					for (int j = 0; j < zones[origin].y; j++)
					{
						TileData tileData = new TileData();
						tileData.tileModelID = 6013;
						tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
						tileData.tileRotation = new Vector3(0f, 0f, 0f);
						tileData.tileRotZ = 0f;
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				int offsetX = 35;
				int offsetY = 35;
				// Example: a 60-wide zone has 25 spare, so a 727 goes at origin + (37, 2). A
				// 50-wide zone has 15 spare, so a 726 goes there.
				if (zones[origin].x - offsetX >= 22)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 727, extra.transform.position);
				}
				else if (zones[origin].x - offsetX >= 12)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 726, extra.transform.position);
				}
				if (zones[origin].y - offsetY >= 22)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 727, extra.transform.position);
				}
				else if (zones[origin].y - offsetY >= 12)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 725, extra.transform.position);
				}
			}
			// hardCode 4 special: group 737 in the first free zone of at least 50×50, with the
			// 52-offset extras.
			if (special4 > 0 && !placed && zones[origin].x >= 50 && zones[origin].y >= 50)
			{
				special4--;
				placed = true;
				GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[737]);
				main.transform.parent = base.transform;
				main.transform.position = origin + new Vector3Int(2, 2, 0);
				main.transform.GetComponent<BuildingGroupControl>().ResetData();
				this.GetBuildingObs(main, 737, main.transform.position);
				for (int i = 0; i < zones[origin].x; i++)
				{
					for (int j = 0; j < zones[origin].y; j++)
					{
						TileData tileData = new TileData();
						tileData.tileModelID = 6013;
						tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
						tileData.tileRotation = new Vector3(0f, 0f, 0f);
						tileData.tileRotZ = 0f;
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				int offsetX = 52;
				int offsetY = 52;
				if (zones[origin].x - offsetX >= 22)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 727, extra.transform.position);
					extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(2, 26, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 725, extra.transform.position);
				}
				else if (zones[origin].x - offsetX >= 12)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 726, extra.transform.position);
					extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 26, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 726, extra.transform.position);
				}
				if (zones[origin].y - offsetY >= 22)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 727, extra.transform.position);
					extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(26, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 726, extra.transform.position);
				}
				else if (zones[origin].y - offsetY >= 12)
				{
					GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 725, extra.transform.position);
					extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
					extra.transform.parent = base.transform;
					extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(26, 2, 0);
					extra.transform.GetComponent<BuildingGroupControl>().ResetData();
					this.GetBuildingObs(extra, 725, extra.transform.position);
				}
			}
			// Regular 713 placement. Its Lottery rate is 80, raised to 100 while mission 60036 is
			// active.
			int shopRate = 80;
			if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60036))
			{
				shopRate = 100;
			}
			if (!placed)
			{
				// Under hardCode 5 the Lottery is still drawn first, because || evaluates left to
				// right, but its result no longer matters. In that mode this and the next four
				// quota branches only floor the zone and use up the quota, creating no building.
				if (ToolManager.Lottery(shopRate) || this.hardCode == 5)
				{
					// A zone needs at least 64×67. Because quota713 is at most 1 and the mission
					// 713 branch also spends it, the map gets at most one 713 from both paths
					// together.
					if (quota713 > 0 && zones[origin].x >= 64 && zones[origin].y >= 67)
					{
						quota713--;
						placed = true;
						// Outside hardCode 5 the layout matches the mission 713 branch, including
						// the two Lottery(50) choices for the extras.
						if (this.hardCode != 5)
						{
							GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[713]);
							main.transform.parent = base.transform;
							main.transform.position = origin + new Vector3Int(2, 2, 0);
							main.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(main, 713, main.transform.position);
							for (int i = 0; i < zones[origin].x; i++)
							{
								for (int j = 0; j < zones[origin].y; j++)
								{
									TileData tileData = new TileData();
									tileData.tileModelID = 6001;
									tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
									tileData.tileRotation = new Vector3(0f, 0f, 0f);
									tileData.tileRotZ = 0f;
									this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
								}
							}
							int offsetX = 66;
							int offsetY = 69;
							if (zones[origin].x - offsetX >= 22)
							{
								if (ToolManager.Lottery(50))
								{
									GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
									extra.transform.parent = base.transform;
									extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
									extra.transform.GetComponent<BuildingGroupControl>().ResetData();
									this.GetBuildingObs(extra, 727, extra.transform.position);
								}
								else
								{
									GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
									extra.transform.parent = base.transform;
									extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
									extra.transform.GetComponent<BuildingGroupControl>().ResetData();
									this.GetBuildingObs(extra, 725, extra.transform.position);
								}
							}
							if (zones[origin].y - offsetY >= 22)
							{
								if (ToolManager.Lottery(50))
								{
									GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
									extra.transform.parent = base.transform;
									extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
									extra.transform.GetComponent<BuildingGroupControl>().ResetData();
									this.GetBuildingObs(extra, 727, extra.transform.position);
								}
								else
								{
									GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
									extra.transform.parent = base.transform;
									extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
									extra.transform.GetComponent<BuildingGroupControl>().ResetData();
									this.GetBuildingObs(extra, 726, extra.transform.position);
								}
							}
						}
						else
						{
							// hardCode 5 path: the zone gets 6001 floor and no group.
							for (int i = 0; i < zones[origin].x; i++)
							{
								for (int j = 0; j < zones[origin].y; j++)
								{
									TileData tileData = new TileData();
									tileData.tileModelID = 6001;
									tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
									tileData.tileRotation = new Vector3(0f, 0f, 0f);
									tileData.tileRotZ = 0f;
									this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
								}
							}
						}
					}
				}
			}
			// Regular 714 placement behind Lottery(100) for zones of at least 36×40, with the same
			// strip layout as the mission 714 branch.
			if (!placed)
			{
				if (ToolManager.Lottery(100) || this.hardCode == 5)
				{
					if (quota714 > 0 && zones[origin].x >= 36 && zones[origin].y >= 40)
					{
						quota714--;
						placed = true;
						if (this.hardCode != 5)
						{
							GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[714]);
							main.transform.parent = base.transform;
							main.transform.position = origin + new Vector3Int(2, 2, 0);
							main.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(main, 714, main.transform.position);
							for (int i = 0; i < zones[origin].x; i++)
							{
								for (int j = 0; j < zones[origin].y; j++)
								{
									TileData tileData = new TileData();
									tileData.tileModelID = 6013;
									tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
									tileData.tileRotation = new Vector3(0f, 0f, 0f);
									tileData.tileRotZ = 0f;
									this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
								}
							}
							int restX = zones[origin].x - 38;
							int restY = zones[origin].y - 42;
							if (restX >= 14)
							{
								this.PutBuildingQuick(origin + new Vector3Int(38, 2, 0), new Vector2Int(restX, zones[origin].y), 0);
							}
							if (restX >= 14)
							{
								this.PutBuildingQuick(origin + new Vector3Int(38, 22, 0), new Vector2Int(restX, 38), 0);
							}
							if (restY >= 12)
							{
								this.PutBuildingQuick(origin + new Vector3Int(0, 42, 0), new Vector2Int(zones[origin].x, restY), 0);
							}
							if (restY >= 34)
							{
								this.PutBuildingQuick(origin + new Vector3Int(0, 64, 0), new Vector2Int(zones[origin].x, restY - 20 - 2), 0);
							}
							if (restY >= 56)
							{
								this.PutBuildingQuick(origin + new Vector3Int(0, 86, 0), new Vector2Int(zones[origin].x, restY - 20 - 2 - 20 - 2), 0);
							}
						}
						else
						{
							for (int i = 0; i < zones[origin].x; i++)
							{
								for (int j = 0; j < zones[origin].y; j++)
								{
									TileData tileData = new TileData();
									tileData.tileModelID = 6013;
									tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
									tileData.tileRotation = new Vector3(0f, 0f, 0f);
									tileData.tileRotZ = 0f;
									this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
								}
							}
						}
					}
				}
			}
			// Regular 712 placement for zones of at least 28×36. Unlike the other groups, the main
			// group sits four cells in along x.
			if (!placed)
			{
				if (ToolManager.Lottery(100) || this.hardCode == 5)
				{
					if (quota712 > 0 && zones[origin].x >= 28 && zones[origin].y >= 36)
					{
						quota712--;
						placed = true;
						if (this.hardCode != 5)
						{
							GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[712]);
							main.transform.parent = base.transform;
							main.transform.position = origin + new Vector3Int(4, 2, 0);
							main.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(main, 712, main.transform.position);
							for (int i = 0; i < zones[origin].x; i++)
							{
								for (int j = 0; j < zones[origin].y; j++)
								{
									TileData tileData = new TileData();
									tileData.tileModelID = 6013;
									tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
									tileData.tileRotation = new Vector3(0f, 0f, 0f);
									tileData.tileRotZ = 0f;
									this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
								}
							}
							// Extras start 30 cells in along x and 38 along y, with the same (4,
							// 2) inset. A 727 needs 22 spare cells; a 726 (right) or a 725 (above)
							// needs 12. Example: a 45×60 zone has 15 spare to the right, giving a
							// 726 at (34, 2), and 22 spare above, giving a 727 at (4, 40).
							int offsetX = 30;
							int offsetY = 38;
							if (zones[origin].x - offsetX >= 22)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(4, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 727, extra.transform.position);
							}
							else if (zones[origin].x - offsetX >= 12)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(4, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 726, extra.transform.position);
							}
							if (zones[origin].y - offsetY >= 22)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(4, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 727, extra.transform.position);
							}
							else if (zones[origin].y - offsetY >= 12)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(4, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 725, extra.transform.position);
							}
						}
						else
						{
							for (int i = 0; i < zones[origin].x; i++)
							{
								for (int j = 0; j < zones[origin].y; j++)
								{
									TileData tileData = new TileData();
									tileData.tileModelID = 6013;
									tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
									tileData.tileRotation = new Vector3(0f, 0f, 0f);
									tileData.tileRotZ = 0f;
									this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
								}
							}
						}
					}
				}
			}
			// Regular 736 placement behind Lottery(90) for zones of at least 50×50, using the
			// 52-offset extras.
			if (!placed)
			{
				if (ToolManager.Lottery(90) || this.hardCode == 5)
				{
					if (quota736 > 0 && zones[origin].x >= 50 && zones[origin].y >= 50)
					{
						quota736--;
						placed = true;
						if (this.hardCode != 5)
						{
							GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[736]);
							main.transform.parent = base.transform;
							main.transform.position = origin + new Vector3Int(2, 2, 0);
							main.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(main, 736, main.transform.position);
							for (int i = 0; i < zones[origin].x; i++)
							{
								for (int j = 0; j < zones[origin].y; j++)
								{
									TileData tileData = new TileData();
									tileData.tileModelID = 6013;
									tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
									tileData.tileRotation = new Vector3(0f, 0f, 0f);
									tileData.tileRotZ = 0f;
									this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
								}
							}
							int offsetX = 52;
							int offsetY = 52;
							if (zones[origin].x - offsetX >= 22)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 727, extra.transform.position);
								extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(2, 26, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 725, extra.transform.position);
							}
							else if (zones[origin].x - offsetX >= 12)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 726, extra.transform.position);
								extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 26, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 726, extra.transform.position);
							}
							if (zones[origin].y - offsetY >= 22)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 727, extra.transform.position);
								extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(26, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 726, extra.transform.position);
							}
							else if (zones[origin].y - offsetY >= 12)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 725, extra.transform.position);
								extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(26, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 725, extra.transform.position);
							}
						}
						else
						{
							for (int i = 0; i < zones[origin].x; i++)
							{
								for (int j = 0; j < zones[origin].y; j++)
								{
									TileData tileData = new TileData();
									tileData.tileModelID = 6013;
									tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
									tileData.tileRotation = new Vector3(0f, 0f, 0f);
									tileData.tileRotZ = 0f;
									this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
								}
							}
						}
					}
				}
			}
			// Regular 735 placement behind Lottery(80), with the same size rule and extras.
			if (!placed)
			{
				if (ToolManager.Lottery(80) || this.hardCode == 5)
				{
					if (quota735 > 0 && zones[origin].x >= 50 && zones[origin].y >= 50)
					{
						quota735--;
						placed = true;
						if (this.hardCode != 5)
						{
							GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[735]);
							main.transform.parent = base.transform;
							main.transform.position = origin + new Vector3Int(2, 2, 0);
							main.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(main, 735, main.transform.position);
							for (int i = 0; i < zones[origin].x; i++)
							{
								for (int j = 0; j < zones[origin].y; j++)
								{
									TileData tileData = new TileData();
									tileData.tileModelID = 6013;
									tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
									tileData.tileRotation = new Vector3(0f, 0f, 0f);
									tileData.tileRotZ = 0f;
									this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
								}
							}
							int offsetX = 52;
							int offsetY = 52;
							if (zones[origin].x - offsetX >= 22)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 727, extra.transform.position);
								extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(2, 26, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 725, extra.transform.position);
							}
							else if (zones[origin].x - offsetX >= 12)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 726, extra.transform.position);
								extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(2, 26, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 726, extra.transform.position);
							}
							if (zones[origin].y - offsetY >= 22)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[727]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 727, extra.transform.position);
								extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[726]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(offsetX, offsetY, 0) + new Vector3Int(26, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 726, extra.transform.position);
							}
							else if (zones[origin].y - offsetY >= 12)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(2, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 725, extra.transform.position);
								extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[725]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(0, offsetY, 0) + new Vector3Int(26, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 725, extra.transform.position);
							}
						}
						else
						{
							for (int i = 0; i < zones[origin].x; i++)
							{
								for (int j = 0; j < zones[origin].y; j++)
								{
									TileData tileData = new TileData();
									tileData.tileModelID = 6013;
									tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
									tileData.tileRotation = new Vector3(0f, 0f, 0f);
									tileData.tileRotZ = 0f;
									this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
								}
							}
						}
					}
				}
			}
			// Mission 60022 also claims one smaller zone (at least 28×34) for group 710 through
			// smallMissionSlot, spending one of limit710. Unlike the other mission branches, this
			// one has no hardCode test.
			if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60022) && !placed && smallMissionSlot > 0 && zones[origin].x >= 28 && zones[origin].y >= 34)
			{
				smallMissionSlot = 0;
				limit710--;
				placed = true;
				GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[710]);
				main.transform.parent = base.transform;
				main.transform.position = origin + new Vector3Int(2, 2, 0);
				main.transform.GetComponent<BuildingGroupControl>().ResetData();
				this.GetBuildingObs(main, 710, main.transform.position);
				for (int i = 0; i < zones[origin].x; i++)
				{
					for (int j = 0; j < zones[origin].y; j++)
					{
						TileData tileData = new TileData();
						tileData.tileModelID = 6013;
						tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
						tileData.tileRotation = new Vector3(0f, 0f, 0f);
						tileData.tileRotZ = 0f;
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				// The side strips use PutBuildingQuick variants 7 and 8. Example: a 45×70 zone has
				// restX 14, giving a strip at (27, 2). Its restY of 33 gives strips at y 37
				// (height 33) and y 55 (height 15), where 16 + 2 is the 18-cell shift between
				// those starts.
				int restX = zones[origin].x - 31;
				int restY = zones[origin].y - 37;
				if (restX >= 12)
				{
					this.PutBuildingQuick(origin + new Vector3Int(27, 2, 0), new Vector2Int(restX, zones[origin].y), 7);
				}
				if (restY >= 12)
				{
					this.PutBuildingQuick(origin + new Vector3Int(0, 37, 0), new Vector2Int(zones[origin].x, restY), 8);
				}
				if (restY >= 30)
				{
					this.PutBuildingQuick(origin + new Vector3Int(0, 55, 0), new Vector2Int(zones[origin].x, restY - 16 - 2), 7);
				}
			}
			// Mission 60018 claims one zone of at least 22×31 for group 732 through
			// smallMissionSlot, except under hardCode 5.
			if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60018) && this.hardCode != 5 && !placed && smallMissionSlot > 0 && zones[origin].x >= 22 && zones[origin].y >= 31)
			{
				smallMissionSlot = 0;
				limit732--;
				placed = true;
				GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[732]);
				main.transform.parent = base.transform;
				main.transform.position = origin + new Vector3Int(2, 2, 0);
				main.transform.GetComponent<BuildingGroupControl>().ResetData();
				this.GetBuildingObs(main, 732, main.transform.position);
				for (int i = 0; i < zones[origin].x; i++)
				{
					for (int j = 0; j < zones[origin].y; j++)
					{
						TileData tileData = new TileData();
						tileData.tileModelID = 6013;
						tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
						tileData.tileRotation = new Vector3(0f, 0f, 0f);
						tileData.tileRotZ = 0f;
						this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
					}
				}
				// The strips use variants 9 and 10. restX = width − 24 is placed from x 20, and
				// restY = height − 33 from y 33. A second upper strip at y 59 appears once restY
				// reaches 38; 24 + 2 is the shift from 33 to 59.
				int restX = zones[origin].x - 24;
				int restY = zones[origin].y - 33;
				if (restX >= 12)
				{
					this.PutBuildingQuick(origin + new Vector3Int(20, 2, 0), new Vector2Int(restX, zones[origin].y), 9);
				}
				if (restY >= 12)
				{
					this.PutBuildingQuick(origin + new Vector3Int(0, 33, 0), new Vector2Int(zones[origin].x, restY), 10);
				}
				if (restY >= 38)
				{
					this.PutBuildingQuick(origin + new Vector3Int(0, 59, 0), new Vector2Int(zones[origin].x, restY - 24 - 2), 9);
				}
			}
			// Random tail for zones that nothing above has taken. Every path through it ends with
			// the zone floored, by a group branch or by the fallback at the end.
			if (!placed)
			{
				// Under hardCode 5, zones whose bottom-left corner lies in 100..200 on both axes
				// get 6013 floor and are marked placed, so the group branches below skip them.
				if (this.hardCode == 5 && origin.x >= 100 && origin.x <= 200 && origin.y >= 100 && origin.y <= 200)
				{
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6013;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
					placed = true;
				}
				// A Lottery(50) splits zones between two families of groups. It is drawn even for
				// a zone just marked placed; the family's branches then skip because of !placed.
				if (ToolManager.Lottery(50))
				{
					// While mission 60022 or 60018 is active and bdFreshRateUp is positive, the
					// 710 or 732 rate rises from 50 to 100 and bdFreshRateUp drops by one. This
					// runs every time this family is entered, whether or not the group is then
					// placed, so one zone can spend up to two when both missions are active.
					int rate710 = 50;
					int rate732 = 50;
					if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60022) && this.bdFreshRateUp > 0)
					{
						rate710 = 100;
						this.bdFreshRateUp--;
					}
					if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60018) && this.bdFreshRateUp > 0)
					{
						rate732 = 100;
						this.bdFreshRateUp--;
					}
					// Each branch needs a Lottery draw, a remaining limit and a minimum zone size.
					// The first branch that passes places its group, floors the zone with 6013 and
					// fills the leftovers through PutBuildingQuick. Group 716 needs 14×21.
					// Example: a 30×50 zone has restX 14, giving a strip at (12, 2), and restY 27,
					// giving a strip at y 23 of height 27.
					if (!placed && ToolManager.Lottery(50) && limit716 > 0 && zones[origin].x >= 14 && zones[origin].y >= 21)
					{
						limit716--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[716]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 716, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6013;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int restX = zones[origin].x - 16;
						int restY = zones[origin].y - 23;
						if (restX >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(12, 2, 0), new Vector2Int(restX, zones[origin].y), 1);
						}
						if (restY >= 21)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 23, 0), new Vector2Int(zones[origin].x, restY), 2);
						}
						// The third strip starts 21 cells above the second (19 + 2), so its height
						// is trimmed by the same amount.
						if (restY >= 42)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 44, 0), new Vector2Int(zones[origin].x, restY - 19 - 2), 1);
						}
					}
					// Group 723 needs 20×26. Its strips use variants 3 and 4 and start at x 18 and
					// y 28, with a third at y 49 once restY reaches 42.
					if (!placed && ToolManager.Lottery(40) && limit723 > 0 && zones[origin].x >= 20 && zones[origin].y >= 26)
					{
						limit723--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[723]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 723, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6013;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int restX = zones[origin].x - 22;
						int restY = zones[origin].y - 28;
						if (restX >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(18, 2, 0), new Vector2Int(restX, zones[origin].y), 3);
						}
						if (restY >= 21)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 28, 0), new Vector2Int(zones[origin].x, restY), 4);
						}
						if (restY >= 42)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 49, 0), new Vector2Int(zones[origin].x, restY - 19 - 2), 3);
						}
					}
					// Group 722 needs 19×25. Its strips use variants 5 and 6 from x 17 and y 27,
					// and a third strip at y 48 uses variant 0 once restY reaches 33.
					if (!placed && ToolManager.Lottery(50) && limit722 > 0 && zones[origin].x >= 19 && zones[origin].y >= 25)
					{
						limit722--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[722]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 722, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6013;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int restX = zones[origin].x - 21;
						int restY = zones[origin].y - 27;
						if (restX >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(17, 2, 0), new Vector2Int(restX, zones[origin].y), 5);
						}
						if (restY >= 21)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 27, 0), new Vector2Int(zones[origin].x, restY), 6);
						}
						if (restY >= 33)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 48, 0), new Vector2Int(zones[origin].x, restY - 19 - 2), 0);
						}
					}
					// Group 710 needs 29×35 here and uses the rate chosen above. Its layout
					// matches the mission 710 branch.
					if (!placed && ToolManager.Lottery(rate710) && limit710 > 0 && zones[origin].x >= 29 && zones[origin].y >= 35)
					{
						limit710--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[710]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 710, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6013;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int restX = zones[origin].x - 31;
						int restY = zones[origin].y - 37;
						if (restX >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(27, 2, 0), new Vector2Int(restX, zones[origin].y), 7);
						}
						if (restY >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 37, 0), new Vector2Int(zones[origin].x, restY), 8);
						}
						if (restY >= 30)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 55, 0), new Vector2Int(zones[origin].x, restY - 16 - 2), 7);
						}
					}
					// Group 732 needs 22×31, with the same layout as the mission 732 branch.
					if (!placed && ToolManager.Lottery(rate732) && limit732 > 0 && zones[origin].x >= 22 && zones[origin].y >= 31)
					{
						limit732--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[732]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 732, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6013;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int restX = zones[origin].x - 24;
						int restY = zones[origin].y - 33;
						if (restX >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(20, 2, 0), new Vector2Int(restX, zones[origin].y), 9);
						}
						if (restY >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 33, 0), new Vector2Int(zones[origin].x, restY), 10);
						}
						if (restY >= 38)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 59, 0), new Vector2Int(zones[origin].x, restY - 24 - 2), 9);
						}
					}
					// Group 728 accepts only zones from 17×22 up to 55×55. Its strips start at x
					// 15 and y 24, all with variant 0.
					if (!placed && ToolManager.Lottery(50) && limit728 > 0 && zones[origin].x >= 17 && zones[origin].y >= 22 && zones[origin].x <= 55 && zones[origin].y <= 55)
					{
						limit728--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[728]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 728, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6013;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int restX = zones[origin].x - 19;
						int restY = zones[origin].y - 24;
						if (restX >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(15, 2, 0), new Vector2Int(restX, zones[origin].y), 0);
						}
						if (restY >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 24, 0), new Vector2Int(zones[origin].x, restY), 0);
						}
						if (restY >= 34)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 46, 0), new Vector2Int(zones[origin].x, restY - 20 - 2), 0);
						}
					}
				}
				else
				{
					// Second family. Group 709 takes zones from 42×42 up to 65×65 and is floored
					// with 6001; no extras or strips are added.
					if (!placed && ToolManager.Lottery(70) && limit709 > 0 && zones[origin].x >= 42 && zones[origin].y >= 42 && zones[origin].x <= 65 && zones[origin].y <= 65)
					{
						limit709--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[709]);
						main.transform.parent = base.transform;
						// The x offset is FloatToInt_Normal of (width − 40) / 2, applied to the
						// zone corner. A 50-wide zone gives exactly 5.
						main.transform.position = origin + new Vector3Int(ToolManager.FloatToInt_Normal((zones[origin].x - 40) / 2f), 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 709, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6001;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
					}
					// Group 708 needs 47×47 and spends limitGroupA, which it shares with 707. Its
					// strips use variant 11 from x 45 and y 49. Example: a 70×80 zone has restX
					// 21, giving a strip at (45, 2), and restY 31, giving a strip at y 49 of
					// height 31.
					if (!placed && ToolManager.Lottery(70) && limitGroupA > 0 && zones[origin].x >= 47 && zones[origin].y >= 47)
					{
						limitGroupA--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[708]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 708, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6013;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int restX = zones[origin].x - 49;
						int restY = zones[origin].y - 49;
						if (restX >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(45, 2, 0), new Vector2Int(restX, zones[origin].y), 11);
						}
						if (restY >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 49, 0), new Vector2Int(zones[origin].x, restY), 11);
						}
						if (restY >= 41)
						{
							// The third strip starts 29 cells above the second (27 + 2).
							this.PutBuildingQuick(origin + new Vector3Int(0, 78, 0), new Vector2Int(zones[origin].x, restY - 27 - 2), 11);
						}
					}
					// Group 706 needs 41×36 and spends limitGroupB, which it shares with 705. Its
					// strips use variant 12 from x 39 and y 38, with a third at y 60.
					if (!placed && ToolManager.Lottery(70) && limitGroupB > 0 && zones[origin].x >= 41 && zones[origin].y >= 36)
					{
						limitGroupB--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[706]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 706, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6013;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int restX = zones[origin].x - 43;
						int restY = zones[origin].y - 38;
						if (restX >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(39, 2, 0), new Vector2Int(restX, zones[origin].y), 12);
						}
						if (restY >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 38, 0), new Vector2Int(zones[origin].x, restY), 12);
						}
						if (restY >= 34)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 60, 0), new Vector2Int(zones[origin].x, restY - 20 - 2), 12);
						}
					}
					// Group 707 is the smaller member of limit A, needing 21×29. Its variant-11
					// strips start at x 19 and y 31, with a third at y 60.
					if (!placed && ToolManager.Lottery(60) && limitGroupA > 0 && zones[origin].x >= 21 && zones[origin].y >= 29)
					{
						limitGroupA--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[707]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 707, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6013;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int restX = zones[origin].x - 23;
						int restY = zones[origin].y - 31;
						if (restX >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(19, 2, 0), new Vector2Int(restX, zones[origin].y), 11);
						}
						if (restY >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 31, 0), new Vector2Int(zones[origin].x, restY), 11);
						}
						if (restY >= 41)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 60, 0), new Vector2Int(zones[origin].x, restY - 27 - 2), 11);
						}
					}
					// Group 705 is the smaller member of limit B, needing 15×22. Its variant-12
					// strips start at x 13 and y 24, with a third at y 46.
					if (!placed && ToolManager.Lottery(60) && limitGroupB > 0 && zones[origin].x >= 15 && zones[origin].y >= 22)
					{
						limitGroupB--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[705]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 705, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6013;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int restX = zones[origin].x - 17;
						int restY = zones[origin].y - 24;
						if (restX >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(13, 2, 0), new Vector2Int(restX, zones[origin].y), 12);
						}
						if (restY >= 12)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 24, 0), new Vector2Int(zones[origin].x, restY), 12);
						}
						if (restY >= 34)
						{
							this.PutBuildingQuick(origin + new Vector3Int(0, 46, 0), new Vector2Int(zones[origin].x, restY - 20 - 2), 12);
						}
					}
					// Groups 703, 704, 701 and 702 share limitGroupC and take zones no larger than
					// 55×55. Instead of using PutBuildingQuick, they repeat their own prefab in a
					// grid, and the floor is 6001.
					if (!placed && ToolManager.Lottery(60) && limitGroupC > 0 && zones[origin].x >= 30 && zones[origin].y >= 17 && zones[origin].y <= 59 && zones[origin].x <= 55 && zones[origin].y <= 55)
					{
						limitGroupC--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[703]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 703, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6001;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						// Copies along x start 30 cells in and need 33, 66 or 99 spare cells for
						// the first, second and third copy. A second row at y 20 is added when at
						// least 20 cells remain above the first 17, holding up to four copies at x
						// 7, 40, 73 and 106.
						int offsetX = 30;
						int offsetY = 17;
						if (zones[origin].x - offsetX >= 33)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[703]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(5, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 703, extra.transform.position);
						}
						if (zones[origin].x - offsetX >= 66)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[703]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(38, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 703, extra.transform.position);
						}
						if (zones[origin].x - offsetX >= 99)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[703]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(71, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 703, extra.transform.position);
						}
						if (zones[origin].y - offsetY >= 20)
						{
							if (zones[origin].x - offsetX >= 33)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[703]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 20, 0) + new Vector3Int(5, 0, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 703, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 66)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[703]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 20, 0) + new Vector3Int(38, 0, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 703, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 99)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[703]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 20, 0) + new Vector3Int(71, 0, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 703, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 132)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[703]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 20, 0) + new Vector3Int(104, 0, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 703, extra.transform.position);
							}
						}
					}
					// Group 704 repeats every 22 cells along x from 19 cells in, with copies at x
					// 24, 46 and 68. A second row at y 34 is added when 32 cells remain above the
					// first 29. Example: a 45-wide zone has 26 spare, giving one copy at (24, 2).
					if (!placed && ToolManager.Lottery(60) && limitGroupC > 0 && zones[origin].x >= 19 && zones[origin].y >= 29 && zones[origin].y <= 59 && zones[origin].x <= 55 && zones[origin].y <= 55)
					{
						limitGroupC--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[704]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 704, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6001;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int offsetX = 19;
						int offsetY = 29;
						if (zones[origin].x - offsetX >= 22)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[704]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(5, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 704, extra.transform.position);
						}
						if (zones[origin].x - offsetX >= 44)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[704]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(27, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 704, extra.transform.position);
						}
						if (zones[origin].x - offsetX >= 66)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[704]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(49, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 704, extra.transform.position);
						}
						if (zones[origin].y - offsetY >= 32)
						{
							if (zones[origin].x - offsetX >= 22)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[704]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 32, 0) + new Vector3Int(5, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 704, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 44)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[704]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 32, 0) + new Vector3Int(27, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 704, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 66)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[704]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 32, 0) + new Vector3Int(49, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 704, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 88)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[704]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 32, 0) + new Vector3Int(71, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 704, extra.transform.position);
							}
						}
					}
					// Group 701 repeats every 30 cells along x from 27 cells in. A second row at y
					// 15 is added when 15 cells remain above the first 12.
					if (!placed && ToolManager.Lottery(60) && limitGroupC > 0 && zones[origin].x >= 27 && zones[origin].y >= 12 && zones[origin].y <= 59 && zones[origin].x <= 55 && zones[origin].y <= 55)
					{
						limitGroupC--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[701]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 701, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6001;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int offsetX = 27;
						int offsetY = 12;
						if (zones[origin].x - offsetX >= 30)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[701]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(5, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 701, extra.transform.position);
						}
						if (zones[origin].x - offsetX >= 60)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[701]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(35, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 701, extra.transform.position);
						}
						if (zones[origin].x - offsetX >= 90)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[701]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(65, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 701, extra.transform.position);
						}
						if (zones[origin].y - offsetY >= 15)
						{
							if (zones[origin].x - offsetX >= 30)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[701]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 15, 0) + new Vector3Int(5, 0, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 701, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 60)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[701]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 15, 0) + new Vector3Int(35, 0, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 701, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 90)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[701]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 15, 0) + new Vector3Int(65, 0, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 701, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 120)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[701]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 15, 0) + new Vector3Int(95, 0, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 701, extra.transform.position);
							}
						}
					}
					// Group 702 repeats every 15 cells along x from 12 cells in, with copies at x
					// 17, 32 and 47. A second row at y 27 is added when 25 cells remain above the
					// first 22. Example: a 45-wide zone has 33 spare, giving copies at (17, 2) and
					// (32, 2).
					if (!placed && ToolManager.Lottery(60) && limitGroupC > 0 && zones[origin].x >= 12 && zones[origin].y >= 22 && zones[origin].y <= 59 && zones[origin].x <= 55 && zones[origin].y <= 55)
					{
						limitGroupC--;
						placed = true;
						GameObject main = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[702]);
						main.transform.parent = base.transform;
						main.transform.position = origin + new Vector3Int(2, 2, 0);
						main.transform.GetComponent<BuildingGroupControl>().ResetData();
						this.GetBuildingObs(main, 702, main.transform.position);
						for (int i = 0; i < zones[origin].x; i++)
						{
							for (int j = 0; j < zones[origin].y; j++)
							{
								TileData tileData = new TileData();
								tileData.tileModelID = 6001;
								tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
								tileData.tileRotation = new Vector3(0f, 0f, 0f);
								tileData.tileRotZ = 0f;
								this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
							}
						}
						int offsetX = 12;
						int offsetY = 22;
						if (zones[origin].x - offsetX >= 15)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[702]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(5, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 701, extra.transform.position);
						}
						if (zones[origin].x - offsetX >= 30)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[702]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(20, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 701, extra.transform.position);
						}
						if (zones[origin].x - offsetX >= 45)
						{
							GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[702]);
							extra.transform.parent = base.transform;
							extra.transform.position = origin + new Vector3Int(offsetX, 0, 0) + new Vector3Int(35, 2, 0);
							extra.transform.GetComponent<BuildingGroupControl>().ResetData();
							this.GetBuildingObs(extra, 701, extra.transform.position);
						}
						if (zones[origin].y - offsetY >= 25)
						{
							if (zones[origin].x - offsetX >= 15)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[702]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 25, 0) + new Vector3Int(5, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 701, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 30)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[702]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 25, 0) + new Vector3Int(20, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 701, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 45)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[702]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 25, 0) + new Vector3Int(35, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 701, extra.transform.position);
							}
							if (zones[origin].x - offsetX >= 60)
							{
								GameObject extra = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_Building[702]);
								extra.transform.parent = base.transform;
								extra.transform.position = origin + new Vector3Int(2, 25, 0) + new Vector3Int(50, 2, 0);
								extra.transform.GetComponent<BuildingGroupControl>().ResetData();
								this.GetBuildingObs(extra, 701, extra.transform.position);
							}
						}
					}
				}
				// Fallback: a zone no branch took gets plain 6001 floor. Since every zone is
				// floored by some path, no 6044 claim cell remains in the floor dictionary after
				// this loop.
				if (!placed)
				{
					for (int i = 0; i < zones[origin].x; i++)
					{
						for (int j = 0; j < zones[origin].y; j++)
						{
							TileData tileData = new TileData();
							tileData.tileModelID = 6001;
							tileData.tilePos = new Vector3Int(origin.x + i, origin.y + j, 0);
							tileData.tileRotation = new Vector3(0f, 0f, 0f);
							tileData.tileRotZ = 0f;
							this.terrainDataDic_FloorTile[tileData.tilePos] = tileData;
						}
					}
				}
			}
		}
		// Floor decoration runs on the finished floor dictionary, after every zone has its final
		// model.
		this.DecorateFloor();
		// The map is built: the path grid is emptied here, so FindWay builds it from this map.
		this.ResetAllNodeDic();
		// Fifty ordinary zombies are spawned. Tier and attack type come from nested Lottery draws
		// whose rates fall as hardCode rises. The low-tier test uses 95 − 5·hardCode and the
		// mid-tier test 90 − 5·hardCode. The melee test uses 95 − 5·hardCode in the low tier and
		// 95 − 3·hardCode in the mid and high tiers. Example: hardCode 2 gives 85, 80, 85 and 89.
		int zombieCount = 50;
		for (int i = 0; i < zombieCount; i++)
		{
			int enemyID = 600;
			if (ToolManager.Lottery(95 - this.hardCode * 5))
			{
				if (ToolManager.Lottery(95 - this.hardCode * 5))
				{
					// The id comes from ToolManager.GetSingleRandomCount applied to the DataHub
					// list for the chosen tier and type.
					enemyID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Low);
				}
				else
				{
					enemyID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Low);
				}
			}
			else if (ToolManager.Lottery(90 - this.hardCode * 5))
			{
				if (ToolManager.Lottery(95 - this.hardCode * 3))
				{
					enemyID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_Mid);
				}
				else
				{
					enemyID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_Mid);
				}
			}
			else if (ToolManager.Lottery(95 - this.hardCode * 3))
			{
				enemyID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieMelee_High);
			}
			else
			{
				enemyID = ToolManager.GetSingleRandomCount(ManagerBase<DataHub>.Instance.zombieRange_High);
			}
			// The enemy is created first and moved into place once a valid point has been found.
			GameObject enemy = ManagerBase<MonsterManager>.Instance.CreateEnemeyIdle(2, enemyID);
			// Spawn points are whole numbers 0..299 on both axes.
			Vector3 spawnPos = new Vector3((float)UnityEngine.Random.Range(0, 300), (float)UnityEngine.Random.Range(0, 300), 0f);
			// The point is redrawn until it lies outside the 61×61 square around startPosition
			// (±30), its cell (taken through the base tilemap) is not in mapObsDic, and it lies
			// outside the central square 130..170. The loop has no retry limit. Example: with
			// start (50, 150), points with x 20..80 and y 120..180 are rejected.
			while ((spawnPos.x >= this.startPosition.x - 30f && spawnPos.x <= this.startPosition.x + 30f && spawnPos.y >= this.startPosition.y - 30f && spawnPos.y <= this.startPosition.y + 30f) || this.mapObsDic.Contains(base.transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().WorldToCell(spawnPos)) || (spawnPos.x >= 130f && spawnPos.x <= 170f && spawnPos.y >= 130f && spawnPos.y <= 170f))
			{
				spawnPos = new Vector3((float)UnityEngine.Random.Range(0, 300), (float)UnityEngine.Random.Range(0, 300), 0f);
			}
			enemy.transform.position = spawnPos;
		}
		// One or two elite spawns, none at hardCode 0. They keep 50 cells from startPosition and
		// avoid obstacle cells, but unlike ordinary zombies they may use the centre square.
		int eliteCount = UnityEngine.Random.Range(1, 3);
		if (this.hardCode == 0)
		{
			eliteCount = 0;
		}
		for (int i = 0; i < eliteCount; i++)
		{
			// A Lottery(90) draw chooses a pack of three 623 enemies around one checked point;
			// otherwise a single 624 is spawned.
			if (ToolManager.Lottery(90))
			{
				Vector3 packPos = new Vector3((float)UnityEngine.Random.Range(0, 300), (float)UnityEngine.Random.Range(0, 300), 0f);
				while ((packPos.x >= this.startPosition.x - 50f && packPos.x <= this.startPosition.x + 50f && packPos.y >= this.startPosition.y - 50f && packPos.y <= this.startPosition.y + 50f) || this.mapObsDic.Contains(base.transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().WorldToCell(packPos)))
				{
					packPos = new Vector3((float)UnityEngine.Random.Range(0, 300), (float)UnityEngine.Random.Range(0, 300), 0f);
				}
				for (int j = 0; j < 3; j++)
				{
					// Pack offsets are −5..4 on each axis and are not tested against obstacles or
					// the start point.
					ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 623).transform.position = packPos + new Vector3((float)UnityEngine.Random.Range(-5, 5), (float)UnityEngine.Random.Range(-5, 5), 0f);
				}
			}
			else
			{
				Vector3 spawnPos = new Vector3((float)UnityEngine.Random.Range(0, 300), (float)UnityEngine.Random.Range(0, 300), 0f);
				while ((spawnPos.x >= this.startPosition.x - 50f && spawnPos.x <= this.startPosition.x + 50f && spawnPos.y >= this.startPosition.y - 50f && spawnPos.y <= this.startPosition.y + 50f) || this.mapObsDic.Contains(base.transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().WorldToCell(spawnPos)))
				{
					spawnPos = new Vector3((float)UnityEngine.Random.Range(0, 300), (float)UnityEngine.Random.Range(0, 300), 0f);
				}
				ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 624).transform.position = spawnPos;
			}
		}
		// hardCode 4: a Lottery(50) adds two bosses, 503 and 513, each on one of the four start
		// points other than startPosition. startPosition is still one of those four points here,
		// so each redraw loop ends on one of the other three. The two bosses are drawn
		// independently and may share a point.
		if (this.hardCode == 4)
		{
			if (ToolManager.Lottery(50))
			{
				Vector3 bossPos = new Vector3((float)UnityEngine.Random.Range(0, 300), (float)UnityEngine.Random.Range(0, 300), 0f);
				// Range(0, 4) gives 0..3, one case for each start point, so the switch always
				// replaces the random first value.
				switch (UnityEngine.Random.Range(0, 4))
				{
				case 0:
					bossPos = new Vector3(50f, 150f, 0f);
					break;
				case 1:
					bossPos = new Vector3(250f, 150f, 0f);
					break;
				case 2:
					bossPos = new Vector3(150f, 50f, 0f);
					break;
				case 3:
					bossPos = new Vector3(150f, 250f, 0f);
					break;
				}
				while (bossPos == this.startPosition)
				{
					switch (UnityEngine.Random.Range(0, 4))
					{
					case 0:
						bossPos = new Vector3(50f, 150f, 0f);
						break;
					case 1:
						bossPos = new Vector3(250f, 150f, 0f);
						break;
					case 2:
						bossPos = new Vector3(150f, 50f, 0f);
						break;
					case 3:
						bossPos = new Vector3(150f, 250f, 0f);
						break;
					}
				}
				ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 503).transform.position = bossPos;
				// The second boss gets a fresh, independent choice.
				switch (UnityEngine.Random.Range(0, 4))
				{
				case 0:
					bossPos = new Vector3(50f, 150f, 0f);
					break;
				case 1:
					bossPos = new Vector3(250f, 150f, 0f);
					break;
				case 2:
					bossPos = new Vector3(150f, 50f, 0f);
					break;
				case 3:
					bossPos = new Vector3(150f, 250f, 0f);
					break;
				}
				while (bossPos == this.startPosition)
				{
					switch (UnityEngine.Random.Range(0, 4))
					{
					case 0:
						bossPos = new Vector3(50f, 150f, 0f);
						break;
					case 1:
						bossPos = new Vector3(250f, 150f, 0f);
						break;
					case 2:
						bossPos = new Vector3(150f, 50f, 0f);
						break;
					case 3:
						bossPos = new Vector3(150f, 250f, 0f);
						break;
					}
				}
				ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 513).transform.position = bossPos;
			}
		}
		else if (this.hardCode == 5)
		{
			// hardCode 5: four bosses, 503, 513, 500 and 501, each at a random point 110..189 on
			// both axes. Each point is redrawn while it lies within 50 of startPosition or on an
			// obstacle cell.
			if (ToolManager.Lottery(100))
			{
				Vector3 bossPos = new Vector3((float)UnityEngine.Random.Range(110, 190), (float)UnityEngine.Random.Range(110, 190), 0f);
				while ((bossPos.x >= this.startPosition.x - 50f && bossPos.x <= this.startPosition.x + 50f && bossPos.y >= this.startPosition.y - 50f && bossPos.y <= this.startPosition.y + 50f) || this.mapObsDic.Contains(base.transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().WorldToCell(bossPos)))
				{
					bossPos = new Vector3((float)UnityEngine.Random.Range(110, 190), (float)UnityEngine.Random.Range(110, 190), 0f);
				}
				ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 503).transform.position = bossPos;
			}
			if (ToolManager.Lottery(100))
			{
				Vector3 bossPos = new Vector3((float)UnityEngine.Random.Range(110, 190), (float)UnityEngine.Random.Range(110, 190), 0f);
				while ((bossPos.x >= this.startPosition.x - 50f && bossPos.x <= this.startPosition.x + 50f && bossPos.y >= this.startPosition.y - 50f && bossPos.y <= this.startPosition.y + 50f) || this.mapObsDic.Contains(base.transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().WorldToCell(bossPos)))
				{
					bossPos = new Vector3((float)UnityEngine.Random.Range(110, 190), (float)UnityEngine.Random.Range(110, 190), 0f);
				}
				ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 513).transform.position = bossPos;
			}
			if (ToolManager.Lottery(100))
			{
				Vector3 bossPos = new Vector3((float)UnityEngine.Random.Range(110, 190), (float)UnityEngine.Random.Range(110, 190), 0f);
				while ((bossPos.x >= this.startPosition.x - 50f && bossPos.x <= this.startPosition.x + 50f && bossPos.y >= this.startPosition.y - 50f && bossPos.y <= this.startPosition.y + 50f) || this.mapObsDic.Contains(base.transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().WorldToCell(bossPos)))
				{
					bossPos = new Vector3((float)UnityEngine.Random.Range(110, 190), (float)UnityEngine.Random.Range(110, 190), 0f);
				}
				ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 500).transform.position = bossPos;
			}
			if (ToolManager.Lottery(100))
			{
				Vector3 bossPos = new Vector3((float)UnityEngine.Random.Range(110, 190), (float)UnityEngine.Random.Range(110, 190), 0f);
				while ((bossPos.x >= this.startPosition.x - 50f && bossPos.x <= this.startPosition.x + 50f && bossPos.y >= this.startPosition.y - 50f && bossPos.y <= this.startPosition.y + 50f) || this.mapObsDic.Contains(base.transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().WorldToCell(bossPos)))
				{
					bossPos = new Vector3((float)UnityEngine.Random.Range(110, 190), (float)UnityEngine.Random.Range(110, 190), 0f);
				}
				ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 501).transform.position = bossPos;
			}
		}
		// hardCode 5 may also add boss 509 in a corner box: 0..79 on both axes, or 220..299 when a
		// Lottery(50) passes. It is created with first argument 2 rather than 1.
		if (this.hardCode == 5 && ToolManager.Lottery(35))
		{
			Vector3 bossPos = new Vector3((float)UnityEngine.Random.Range(0, 80), (float)UnityEngine.Random.Range(0, 80), 0f);
			if (ToolManager.Lottery(50))
			{
				bossPos = new Vector3((float)UnityEngine.Random.Range(220, 300), (float)UnityEngine.Random.Range(220, 300), 0f);
			}
			// Redraws use 0..99 for the lower box, wider than the first draw; the upper box stays
			// 220..299.
			while ((bossPos.x >= this.startPosition.x - 50f && bossPos.x <= this.startPosition.x + 50f && bossPos.y >= this.startPosition.y - 50f && bossPos.y <= this.startPosition.y + 50f) || this.mapObsDic.Contains(base.transform.GetChild(0).GetChild(0).GetComponent<Tilemap>().WorldToCell(bossPos)))
			{
				bossPos = new Vector3((float)UnityEngine.Random.Range(0, 100), (float)UnityEngine.Random.Range(0, 100), 0f);
				if (ToolManager.Lottery(50))
				{
					bossPos = new Vector3((float)UnityEngine.Random.Range(220, 300), (float)UnityEngine.Random.Range(220, 300), 0f);
				}
			}
			ManagerBase<MonsterManager>.Instance.CreateEnemey(2, 509).transform.position = bossPos;
		}
		// Mission markers and escape cars. Apart from two of the mission 60037 markers, everything
		// here is placed at the map centre (150, 150). Each condition combines mission membership,
		// CheckTerms on given term indices, and sometimes hardCode.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60015))
		{
			// Each FootPoint marker is reset with its id before it is positioned.
			GameObject point = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
			point.GetComponent<FootPoint>().ResetID(60015);
			point.transform.position = new Vector3(150f, 150f, 0f);
		}
		// Mission 60033 with term 0 met, on hardCode 2, only sets bagBodyID; nothing is spawned.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60033) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60033, 0) && this.hardCode == 2)
		{
			this.bagBodyID = 60033;
		}
		// Mission 60036 with terms 0 and 1 met, on hardCode 2, puts an escape car at the centre.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60036) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036, 0) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60036, 1) && this.hardCode == 2)
		{
			ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_escape_Car).transform.position = new Vector3(150f, 150f, 0f);
		}
		// Mission 60037 with term 0 met places three markers, 600371 to 600373, at the centre and
		// at the left and right start points.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60037) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 0))
		{
			GameObject point1 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
			point1.GetComponent<FootPoint>().ResetID(600371);
			point1.transform.position = new Vector3(150f, 150f, 0f);
			GameObject point2 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
			point2.GetComponent<FootPoint>().ResetID(600372);
			point2.transform.position = new Vector3(50f, 150f, 0f);
			GameObject point3 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
			point3.GetComponent<FootPoint>().ResetID(600373);
			point3.transform.position = new Vector3(250f, 150f, 0f);
		}
		// Mission 60040 with term 2 met places marker 600406 and an escape car together at the
		// centre.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60040) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 2))
		{
			GameObject point = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
			point.GetComponent<FootPoint>().ResetID(600406);
			point.transform.position = new Vector3(150f, 150f, 0f);
			ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_escape_Car).transform.position = new Vector3(150f, 150f, 0f);
		}
		// Mission 60041 moves startPosition to (155, 150), next to its centre marker. The enemy
		// spawns above were tested against the earlier start point, so their keep-out squares do
		// not follow this move.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60041) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60041, 0) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60041, 1))
		{
			this.startPosition = new Vector3(155f, 150f, 0f);
			GameObject point = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
			point.GetComponent<FootPoint>().ResetID(60041);
			point.transform.position = new Vector3(150f, 150f, 0f);
		}
		// Mission 60045 on hardCode 3 adds an escape car with no term test.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60045) && this.hardCode == 3)
		{
			ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_escape_Car).transform.position = new Vector3(150f, 150f, 0f);
		}
		// Mission 60046 adds a car only on hardCode 3 with terms 0 and 1 met. Together with 60045
		// this can put two cars at the same point.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60046) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60046, 0) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60046, 1) && this.hardCode == 3)
		{
			ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_escape_Car).transform.position = new Vector3(150f, 150f, 0f);
		}
		// Mission 60047 on hardCode 2 adds a car with no term test.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60047) && this.hardCode == 2)
		{
			ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_escape_Car).transform.position = new Vector3(150f, 150f, 0f);
		}
		// Mission 60053 on hardCode 4 shows talk message 70306, its text fetched through
		// TextManager by the same id.
		if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60053) && this.hardCode == 4)
		{
			ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(70306), 70306);
		}
	}
}
