/*
 * Turns this object into one enemy prefab and then destroys it, choosing the prefab from the level
 * and wave flags stored in PlayerPrefs. Start converts LevelNum and the wave flags into per-type
 * quotas and draws a random starting choice into Objects. Update then tests that choice each frame
 * against counters stored under the PlayerPrefs keys Minimop, Fuffy, Drowins and Viphexs. Every
 * CubeObjs reads and writes those same keys, so the quotas limit the combined output of all
 * spawners, not one instance. When the chosen type is already full or still gated, Update draws a
 * new choice, and the checks that follow act on it in the same frame or a later one.
 */
using System;
using UnityEngine;

public class CubeObjs : MonoBehaviour
{
	/// <summary>
	/// Runs once before the first Update. Each block below matches one level and wave combination
	/// and overwrites the quotas. A combination with no block, such as a level above 25 or
	/// ForthWave set to 1, leaves the fields as they were: 0 for the private ones, and the
	/// Inspector value for the public ones.
	/// </summary>
	private void Start()
	{
		// Wave-one blocks need SecndWave, thrdWave and ForthWave all 0. Wave-two blocks need
		// SecndWave 1 with the other two flags 0. So for a given level, at most one of these two
		// blocks matches.
		if (PlayerPrefs.GetInt("LevelNum") == 5 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 6;
			this.FuffyCount = 2;
			// MiniDivisible is the Robo0 count that choice 0 must reach before it may spawn a
			// Fuffy. Integer division truncates, so here 6 / 2 gives 3.
			this.MiniDivisible = this.MiniCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 5 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 8;
			this.FuffyCount = 2;
			this.MiniDivisible = this.MiniCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 6 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 4;
			// The divisor here is 3, so 14 / 3 truncates to 4. Choice 0 therefore starts on Fuffys
			// after four Robo0s instead of seven.
			this.MiniDivisible = this.MiniCount / 3;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 6 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 6;
			this.MiniDivisible = this.MiniCount / 3;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 7 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 10;
			this.FuffyCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 7 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
		}
		// Third-wave blocks test only thrdWave and ForthWave, so they match whether SecndWave is 0
		// or 1. The wave-two blocks exclude thrdWave 1, so the two never both apply. Levels 5 and
		// 6 have no third-wave block, so there the fields keep their earlier values.
		if (PlayerPrefs.GetInt("LevelNum") == 7 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 6;
			this.MiniDivisible = this.MiniCount / 3;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 8 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 8 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 13;
			this.FuffyCount = 5;
			this.MiniDivisible = this.MiniCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 8 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 8;
			this.MiniDivisible = this.MiniCount / 3;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 9 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 9 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 9 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 15;
			this.FuffyCount = 6;
			this.MiniDivisible = this.MiniCount / 3;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 10 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 6;
			this.MiniDivisible = this.MiniCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 10 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 4;
			this.MiniDivisible = this.MiniCount / 3;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 10 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 8;
			// With divisor 4, the result is 16 / 4 = 4 Robo0s before choice 0 turns to Fuffys.
			this.MiniDivisible = this.MiniCount / 4;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 11 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 10;
			this.FuffyCount = 4;
			// Drowin quotas start at level 11. That is also the first level where choice 2 can be
			// drawn.
			this.DrowinCount = 2;
			this.MiniDivisible = this.MiniCount / 2;
			// FuffyDivisible is the Fuffy count needed before choice 2 may spawn. Levels 5 to 10
			// never assign it.
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 11 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 4;
			this.DrowinCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 12 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 6;
			this.DrowinCount = 2;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 12 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 4;
			this.DrowinCount = 6;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 13 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 6;
			this.DrowinCount = 3;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 13 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 6;
			this.DrowinCount = 6;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 14 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 4;
			this.DrowinCount = 3;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 14 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 6;
			this.DrowinCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 14 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 6;
			this.DrowinCount = 6;
			this.MiniDivisible = this.MiniCount / 3;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 15 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 4;
			this.DrowinCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 15 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 6;
			this.DrowinCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 15 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 6;
			this.DrowinCount = 6;
			this.MiniDivisible = this.MiniCount / 3;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 16 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 4;
			// Levels 16 to 20 set ViphexCount instead of DrowinCount. This matches the Update
			// block that turns choice 2 into a Viphex in that range.
			this.ViphexCount = 2;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 16 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 4;
			this.ViphexCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 17 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 4;
			this.ViphexCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 17 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 6;
			this.ViphexCount = 6;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 18 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 6;
			this.ViphexCount = 3;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 18 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 8;
			this.ViphexCount = 2;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 18 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			// Raising MiniCount to 22 gives MiniDivisible 22 / 3 = 7 after truncation.
			this.MiniCount = 22;
			this.FuffyCount = 14;
			this.ViphexCount = 3;
			this.MiniDivisible = this.MiniCount / 3;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 19 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 6;
			this.ViphexCount = 3;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 19 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 8;
			this.ViphexCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 19 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 22;
			this.FuffyCount = 16;
			this.ViphexCount = 4;
			this.MiniDivisible = this.MiniCount / 3;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 20 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 6;
			this.ViphexCount = 3;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 20 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 8;
			this.ViphexCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 20 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 22;
			this.FuffyCount = 16;
			this.ViphexCount = 4;
			this.MiniDivisible = this.MiniCount / 3;
			this.FuffyDivisible = this.FuffyCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 21 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 10;
			this.FuffyCount = 3;
			this.DrowinCount = 2;
			this.ViphexCount = 3;
			this.MiniDivisible = this.MiniCount / 2;
			// An odd count rounds down: FuffyCount 3 gives FuffyDivisible 1.
			this.FuffyDivisible = this.FuffyCount / 2;
			// DrowinDivisible is the Drowin count that choice 3 needs before it spawns a Viphex.
			// Only levels 21 to 25 assign it; here 2 / 2 gives 1.
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 21 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 8;
			this.DrowinCount = 3;
			this.ViphexCount = 3;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			// DrowinCount 3 truncates to DrowinDivisible 1, so one Drowin is enough to open choice
			// 3.
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 21 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 10;
			this.DrowinCount = 3;
			this.ViphexCount = 3;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 22 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 10;
			this.FuffyCount = 3;
			this.DrowinCount = 2;
			this.ViphexCount = 5;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 22 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 8;
			this.DrowinCount = 3;
			this.ViphexCount = 5;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 22 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 10;
			this.DrowinCount = 3;
			this.ViphexCount = 5;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 23 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 3;
			this.DrowinCount = 3;
			this.ViphexCount = 5;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 23 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 8;
			this.DrowinCount = 4;
			this.ViphexCount = 5;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 23 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 18;
			this.FuffyCount = 10;
			this.DrowinCount = 4;
			this.ViphexCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 24 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 12;
			this.FuffyCount = 3;
			this.DrowinCount = 3;
			this.ViphexCount = 5;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 24 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 8;
			this.DrowinCount = 4;
			this.ViphexCount = 5;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 24 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 18;
			this.FuffyCount = 10;
			this.DrowinCount = 4;
			this.ViphexCount = 4;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 25 && PlayerPrefs.GetInt("SecndWave") == 0 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 14;
			this.FuffyCount = 4;
			this.DrowinCount = 4;
			this.ViphexCount = 6;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 25 && PlayerPrefs.GetInt("SecndWave") == 1 && PlayerPrefs.GetInt("thrdWave") == 0 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 16;
			this.FuffyCount = 10;
			this.DrowinCount = 6;
			this.ViphexCount = 6;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		if (PlayerPrefs.GetInt("LevelNum") == 25 && PlayerPrefs.GetInt("thrdWave") == 1 && PlayerPrefs.GetInt("ForthWave") == 0)
		{
			this.MiniCount = 20;
			this.FuffyCount = 12;
			this.DrowinCount = 6;
			this.ViphexCount = 6;
			this.MiniDivisible = this.MiniCount / 2;
			this.FuffyDivisible = this.FuffyCount / 2;
			this.DrowinDivisible = this.DrowinCount / 2;
		}
		// Levels 4 and below skip this, so Objects keeps its Inspector value there.
		if (PlayerPrefs.GetInt("LevelNum") > 4)
		{
			if (PlayerPrefs.GetInt("LevelNum") > 4 && PlayerPrefs.GetInt("LevelNum") <= 10)
			{
				// Random.Range with int arguments excludes the upper bound, so this draws 0 or 1.
				// The ranges below draw 0 to 2 and 0 to 3, giving later level bands more types.
				this.Objects = UnityEngine.Random.Range(0, 2);
			}
			if (PlayerPrefs.GetInt("LevelNum") > 10 && PlayerPrefs.GetInt("LevelNum") <= 20)
			{
				this.Objects = UnityEngine.Random.Range(0, 3);
			}
			if (PlayerPrefs.GetInt("LevelNum") > 20)
			{
				this.Objects = UnityEngine.Random.Range(0, 4);
			}
		}
	}

	/// <summary>
	/// Runs each frame until the object is destroyed. The blocks run in sequence with no early
	/// return. A reroll made in one block is therefore tested by the blocks after it in the same
	/// frame.
	/// </summary>
	private void Update()
	{
		// At level 4 or below, the quotas and Objects play no part: the object becomes one Robo0
		// on its first frame.
		if (PlayerPrefs.GetInt("LevelNum") <= 4)
		{
			// Loads the prefab by name from a Resources folder and spawns it at this position,
			// turned 180 degrees about the Y axis. Every spawn in this method uses this same
			// placement.
			Instantiate(Resources.Load("Robo0"), transform.position, Quaternion.Euler(0f, 180f, 0f));
			// Destroy takes effect only after the current frame's updates. The checks below still
			// run once for this object after a spawn.
			Destroy(gameObject);
		}
		// Choice 1 fills the Robo0 quota first and the Fuffy quota second. For example, at level 5
		// wave one, with MiniCount 6 and FuffyCount 2, the first six choice-1 spawners make Robo0s
		// and the next two make Fuffys.
		if (this.Objects == 1 && PlayerPrefs.GetInt("Minimop") < this.MiniCount)
		{
			Instantiate(Resources.Load("Robo0"), transform.position, Quaternion.Euler(0f, 180f, 0f));
			// The count is read back from PlayerPrefs, not from this field, so increments by other
			// spawners are included. The field only keeps the last value this instance wrote.
			this.Minimop = PlayerPrefs.GetInt("Minimop") + 1;
			PlayerPrefs.SetInt("Minimop", this.Minimop);
			Destroy(gameObject);
		}
		else if (this.Objects == 1 && PlayerPrefs.GetInt("Minimop") >= this.MiniCount && PlayerPrefs.GetInt("Fuffy") < this.FuffyCount)
		{
			// Choice 1 only reaches this once Minimop is at MiniCount or above, so no Fuffy
			// appears before the Robo0 quota is full.
			Instantiate(Resources.Load("Fuffy"), transform.position, Quaternion.Euler(0f, 180f, 0f));
			this.Fuffy = PlayerPrefs.GetInt("Fuffy") + 1;
			PlayerPrefs.SetInt("Fuffy", this.Fuffy);
			Destroy(gameObject);
		}
		else if (this.Objects == 1 && PlayerPrefs.GetInt("LevelNum") >= 11 && PlayerPrefs.GetInt("LevelNum") < 21 && PlayerPrefs.GetInt("Minimop") >= this.MiniCount && PlayerPrefs.GetInt("Fuffy") >= this.FuffyCount)
		{
			// With both quotas full, choice 1 rerolls among the types this level band allows.
			// Levels 5 to 10 have no such reroll, so there the object idles while the counters
			// stay unchanged.
			this.Objects = UnityEngine.Random.Range(0, 3);
		}
		else if (this.Objects == 1 && PlayerPrefs.GetInt("LevelNum") >= 21 && PlayerPrefs.GetInt("Minimop") >= this.MiniCount && PlayerPrefs.GetInt("Fuffy") >= this.FuffyCount)
		{
			this.Objects = UnityEngine.Random.Range(0, 4);
		}
		// Choice 0 interleaves the two types. For spawners all on choice 0 with MiniCount 14,
		// MiniDivisible 4 and FuffyCount 4, the order is four Robo0s, then four Fuffys (this
		// branch), then ten more Robo0s (the next branch).
		if (this.Objects == 0 && PlayerPrefs.GetInt("Minimop") >= this.MiniDivisible && PlayerPrefs.GetInt("Fuffy") < this.FuffyCount)
		{
			Instantiate(Resources.Load("Fuffy"), transform.position, Quaternion.Euler(0f, 180f, 0f));
			this.Fuffy = PlayerPrefs.GetInt("Fuffy") + 1;
			PlayerPrefs.SetInt("Fuffy", this.Fuffy);
			Destroy(gameObject);
		}
		else if (this.Objects == 0 && PlayerPrefs.GetInt("Fuffy") >= this.FuffyCount && PlayerPrefs.GetInt("Minimop") < this.MiniCount)
		{
			Instantiate(Resources.Load("Robo0"), transform.position, Quaternion.Euler(0f, 180f, 0f));
			this.Minimop = PlayerPrefs.GetInt("Minimop") + 1;
			PlayerPrefs.SetInt("Minimop", this.Minimop);
			Destroy(gameObject);
		}
		else if (this.Objects == 0 && PlayerPrefs.GetInt("Minimop") < this.MiniDivisible && PlayerPrefs.GetInt("Minimop") < this.MiniCount)
		{
			Instantiate(Resources.Load("Robo0"), transform.position, Quaternion.Euler(0f, 180f, 0f));
			this.Minimop = PlayerPrefs.GetInt("Minimop") + 1;
			PlayerPrefs.SetInt("Minimop", this.Minimop);
			Destroy(gameObject);
		}
		else if (this.Objects == 0 && PlayerPrefs.GetInt("LevelNum") >= 11 && PlayerPrefs.GetInt("Minimop") >= this.MiniCount && PlayerPrefs.GetInt("Fuffy") >= this.FuffyCount)
		{
			// Choice 0 rerolls only from level 11 up, and only once both quotas are full. This
			// draw tops out at 2, so even at level 21 and above it cannot pick 3 directly.
			this.Objects = UnityEngine.Random.Range(0, 3);
		}
		// Up to level 15, choice 2 means Drowin. It waits until FuffyDivisible Fuffys are counted
		// and stops at DrowinCount.
		if (PlayerPrefs.GetInt("LevelNum") <= 15)
		{
			if (this.Objects == 2 && PlayerPrefs.GetInt("Fuffy") >= this.FuffyDivisible && PlayerPrefs.GetInt("Drowins") < this.DrowinCount)
			{
				Instantiate(Resources.Load("Drowin"), transform.position, Quaternion.Euler(0f, 180f, 0f));
				this.Drowins = PlayerPrefs.GetInt("Drowins") + 1;
				PlayerPrefs.SetInt("Drowins", this.Drowins);
				Destroy(gameObject);
			}
			else if (this.Objects == 2 && PlayerPrefs.GetInt("Fuffy") < this.FuffyDivisible)
			{
				// If Fuffys are still below the gate, or the Drowin quota is full, the choice
				// falls back to 0 or 1.
				this.Objects = UnityEngine.Random.Range(0, 2);
			}
			else if (this.Objects == 2 && PlayerPrefs.GetInt("Drowins") >= this.DrowinCount)
			{
				this.Objects = UnityEngine.Random.Range(0, 2);
			}
		}
		// Levels 16 to 20 turn choice 2 into a Viphex, behind the same Fuffy gate.
		if (PlayerPrefs.GetInt("LevelNum") > 15 && PlayerPrefs.GetInt("LevelNum") < 21)
		{
			if (this.Objects == 2 && PlayerPrefs.GetInt("Fuffy") >= this.FuffyDivisible && PlayerPrefs.GetInt("Viphexs") < this.ViphexCount)
			{
				Instantiate(Resources.Load("Viphex"), transform.position, Quaternion.Euler(0f, 180f, 0f));
				this.Viphexs = PlayerPrefs.GetInt("Viphexs") + 1;
				PlayerPrefs.SetInt("Viphexs", this.Viphexs);
				Destroy(gameObject);
			}
			else if (this.Objects == 2 && PlayerPrefs.GetInt("Fuffy") < this.FuffyDivisible)
			{
				this.Objects = UnityEngine.Random.Range(0, 2);
			}
			else if (this.Objects == 2 && PlayerPrefs.GetInt("Viphexs") >= this.ViphexCount)
			{
				this.Objects = UnityEngine.Random.Range(0, 2);
			}
		}
		// From level 21, choice 2 is a Drowin again. Its fallbacks draw from all four choices, so
		// they can move on to choice 3.
		if (PlayerPrefs.GetInt("LevelNum") >= 21)
		{
			if (this.Objects == 2 && PlayerPrefs.GetInt("Fuffy") >= this.FuffyDivisible && PlayerPrefs.GetInt("Drowins") < this.DrowinCount)
			{
				Instantiate(Resources.Load("Drowin"), transform.position, Quaternion.Euler(0f, 180f, 0f));
				this.Drowins = PlayerPrefs.GetInt("Drowins") + 1;
				PlayerPrefs.SetInt("Drowins", this.Drowins);
				Destroy(gameObject);
			}
			else if (this.Objects == 2 && PlayerPrefs.GetInt("Fuffy") < this.FuffyDivisible)
			{
				this.Objects = UnityEngine.Random.Range(0, 4);
			}
			else if (this.Objects == 2 && PlayerPrefs.GetInt("Drowins") >= this.DrowinCount)
			{
				this.Objects = UnityEngine.Random.Range(0, 4);
			}
		}
		// Choice 3 spawns a Viphex only after DrowinDivisible Drowins are counted. For example, at
		// level 21 wave one, DrowinCount 2 gives DrowinDivisible 1, so Viphexs begin after the
		// first Drowin.
		if (this.Objects == 3 && PlayerPrefs.GetInt("LevelNum") >= 21 && PlayerPrefs.GetInt("Drowins") >= this.DrowinDivisible && PlayerPrefs.GetInt("Viphexs") < this.ViphexCount)
		{
			Instantiate(Resources.Load("Viphex"), transform.position, Quaternion.Euler(0f, 180f, 0f));
			this.Viphexs = PlayerPrefs.GetInt("Viphexs") + 1;
			PlayerPrefs.SetInt("Viphexs", this.Viphexs);
			Destroy(gameObject);
		}
		else if (this.Objects == 3 && PlayerPrefs.GetInt("Drowins") < this.DrowinDivisible)
		{
			// These fallbacks have no level test. The draws in this class produce 3 only when
			// LevelNum is above 20, and here they reroll among 0 to 2.
			this.Objects = UnityEngine.Random.Range(0, 3);
		}
		else if (this.Objects == 3 && PlayerPrefs.GetInt("Viphexs") >= this.ViphexCount)
		{
			this.Objects = UnityEngine.Random.Range(0, 3);
		}
	}

	/// <summary>
	/// Current spawn choice. 0 mixes Robo0 and Fuffy, 1 fills Robo0 then Fuffy, 2 is a Drowin or
	/// Viphex depending on level, and 3 is a Viphex gated on Drowins.
	/// </summary>
	public int Objects;

	/// <summary>
	/// Last Robo0 count this instance wrote under the Minimop key. Decisions always read
	/// PlayerPrefs, so this field can lag behind other spawners.
	/// </summary>
	public int Minimop;

	/// <summary>
	/// Last Fuffy count this instance wrote under the Fuffy key. It serves only as a staging value
	/// for the write.
	/// </summary>
	public int Fuffy;

	/// <summary>
	/// Total Robo0 quota for the current level and wave, counted across all spawners through the
	/// Minimop key.
	/// </summary>
	public int MiniCount;

	/// <summary>
	/// Drowin quota. It is assigned only for levels 11 to 15 and 21 to 25.
	/// </summary>
	public int DrowinCount;

	/// <summary>
	/// Fuffy quota. It caps both choice 0 and choice 1.
	/// </summary>
	public int FuffyCount;

	/// <summary>
	/// Robo0 count that choice 0 must reach before it starts spawning Fuffys.
	/// </summary>
	public int MiniDivisible;

	/// <summary>
	/// Last value this instance wrote under the Drowins key.
	/// </summary>
	private int Drowins;

	/// <summary>
	/// Viphex quota. It is assigned only for levels 16 to 25.
	/// </summary>
	private int ViphexCount;

	/// <summary>
	/// Last value this instance wrote under the Viphexs key.
	/// </summary>
	private int Viphexs;

	/// <summary>
	/// Fuffy count needed before choice 2 spawns. Where Start leaves it at 0, any nonnegative Fuffy
	/// count passes this gate.
	/// </summary>
	private int FuffyDivisible;

	/// <summary>
	/// Drowin count needed before choice 3 spawns a Viphex. It is assigned only for levels 21 to
	/// 25.
	/// </summary>
	private int DrowinDivisible;
}
