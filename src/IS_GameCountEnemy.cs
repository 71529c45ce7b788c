/*
 * Enemy counts per level for eight enemy kinds. Each kind has its own level window and integer
 * formula and gives 0 outside that window; SoLuong holds the latest result from whichever method
 * ran last.
 */
using UnityEngine;

public class IS_GameCountEnemy : MonoBehaviour
{
	public int SoLuong;
	private string soluong;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	public int SoLuongDich1(int LevelGame)
	{
		if (LevelGame <= 10)
		{
			// Integer division: level 1 gives 20-15/9=19, level 10 gives 20-150/9=4. Levels of 0
			// or below also pass and give 20 or more.
			SoLuong = 20 - 15*LevelGame/9;
			if (SoLuong<=0)
			{
				SoLuong = 0;
			}
		}else{
			SoLuong = 0;
		}
		return SoLuong;
	}
	public int SoLuongDich2(int LevelGame)
	{
		if (LevelGame <= 8 && LevelGame >= 2)
		{
			// Level 2 gives 20-30/6=15; level 8 gives 20-120/6=0.
			SoLuong = 20 - 15*LevelGame/6;
			if (SoLuong<=0)
			{
				SoLuong = 0;
			}
		}else{
			SoLuong = 0;
		}
		return SoLuong;
	}
	public int SoLuongDich3(int LevelGame)
	{
		if (LevelGame <= 10 && LevelGame >= 3)
		{
			// Level 3 gives 15-30/7=11; level 10 gives 15-100/7=1.
			SoLuong = 15 - 10*LevelGame/7;
			if (SoLuong<=0)
			{
				SoLuong = 0;
			}
		}else{
			SoLuong = 0;
		}
		return SoLuong;
	}
	public int SoLuongDich4(int LevelGame)
	{
		if (LevelGame <= 15 && LevelGame >= 10)
		{
			// Level 10 gives 10, level 15 gives 6.
			SoLuong = 100/LevelGame;
			if (SoLuong <= 0)
			{
				SoLuong = 0;
			}
		}
		else if (LevelGame >= 4 && LevelGame <= 9)
		{
			// Level 4 gives 13 and level 9 gives 23, so the count falls to 10 at level 10.
			SoLuong = 5 + 2*LevelGame;
			if (SoLuong <= 0)
			{
				SoLuong = 0;
			}
		}else{
			SoLuong = 0;
		}
		return SoLuong;
	}
	public int SoLuongDich5(int LevelGame)
	{
		if (LevelGame >= 5 && LevelGame <= 20)
		{
			// Level 5 gives 80/12=6; level 20 gives 305/12=25.
			SoLuong = (5 + 15*LevelGame)/12;
			if (SoLuong <= 0)
			{
				SoLuong = 0;
			}
		}else{
			SoLuong = 0;
		}
		return SoLuong;
	}
	public int SoLuongDich6(int LevelGame)
	{
		if (LevelGame >= 8 && LevelGame <= 20)
		{
			SoLuong = 5 + LevelGame ;
			if (SoLuong <= 0)
			{
				SoLuong = 0;
			}
		}else{
			SoLuong = 0;
		}
		return SoLuong;
	}
	public int SoLuongDich7(int LevelGame)
	{
		if (LevelGame >= 10 && LevelGame <= 20)
		{
			// Level 10 gives 5+30/2=20.
			SoLuong = 5 + 3*LevelGame/2;
			if(SoLuong <= 0)
			{
				SoLuong = 0;
			}
		}else{
			SoLuong = 0;
		}
		return SoLuong;
	}
	public int SoLuongDich8(int LevelGame)
	{
		if (LevelGame >= 14 && LevelGame <= 20)
		{
			// Level 14 gives 24, level 20 gives 30.
			SoLuong = 10 + LevelGame;
		}else{
			SoLuong = 0;
		}
		return SoLuong;
	}
}
