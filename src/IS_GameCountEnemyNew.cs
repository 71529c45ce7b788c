/*
 * Enemy counts for four kinds. Levels 1 to 9 use fixed tables; from level 10 on, a formula adds a
 * sine wave over the level to a linear rise, then truncates to int and clamps at zero. Levels
 * below 1 match no case, so SoLuong keeps whatever it last held.
 */
using UnityEngine;

public class IS_GameCountEnemyNew : MonoBehaviour
{
	public int SoLuong;
	
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
	
	public int SoLuongD1(int level)
	{
		if (level < 10)
		{
			switch (level)
			{	
				case 1:
					SoLuong = 2;
					break;
				
				case 2:
					SoLuong = 1;
					break;
				
				case 3:
					SoLuong = 2;
					break;
				
				case 4:
					SoLuong = 0;
					break;
				
				case 5:
					SoLuong = 1;
					break;
				
				case 6:
					SoLuong = 3;
					break;
				
				case 7:
					SoLuong = 1;
					break;
				
				case 8:
					SoLuong = 1;
					break;
				
				case 9:
					SoLuong = 1;
					break;
			}
		}
		else
		{
			// The angle is 75+15·level degrees, so |sin| repeats every 12 levels. Level 10:
			// 2.3+|sin 225°|·2.4+10/4.6 = 2.3+1.70+2.17 = 6.17, giving 6.
			SoLuong = (int)(2.3 + Mathf.Abs(Mathf.Sin((75 + level*15)*Mathf.PI/180))*2.4 + level/4.6);
		}
		// Keeps the result non-negative.
		if (SoLuong <= 0)
		{
			SoLuong = 0;
		}
		
		return SoLuong;
	}
	
	public int SoLuongD2(int level)
	{
		if (level < 10)
		{
			switch (level)
			{
				
				case 1:
					SoLuong = 0;
					break;
				
				case 2:
					SoLuong = 1;
					break;
				
				case 3:
					SoLuong = 1;
					break;
				
				case 4:
					SoLuong = 2;
					break;
				
				case 5:
					SoLuong = 2;
					break;
				
				case 6:
					SoLuong = 0;
					break;
				
				case 7:
					SoLuong = 1;
					break;
				
				case 8:
					SoLuong = 1;
					break;
				
				case 9:
					SoLuong = 1;
					break;
			}
		}
		else
		{
			// Level 10: -1+|sin 200°|·2.5+10/5.5 = -1+0.86+1.82 = 1.67, giving 1.
			SoLuong = (int)(-1 + Mathf.Abs(Mathf.Sin((50 + level*15)*Mathf.PI/180))*2.5 + level/5.5);
		}
		if (SoLuong <= 0)
		{
			SoLuong = 0;
		}
		
		return SoLuong;
	}
	
	public int SoLuongD3(int level)
	{
		if (level < 10)
		{
			switch (level)
			{
				
				case 1:
					SoLuong = 0;
					break;
				
				case 2:
					SoLuong = 0;
					break;
				
				case 3:
					SoLuong = 0;
					break;
				
				case 4:
					SoLuong = 1;
					break;
				
				case 5:
					SoLuong = 0;
					break;
				
				case 6:
					SoLuong = 1;
					break;
				
				case 7:
					SoLuong = 0;
					break;
				
				case 8:
					SoLuong = 1;
					break;
				
				case 9:
					SoLuong = 0;
					break;
			}
		}
		else
		{
			// Level 10: -1+|sin 110°|·3+10/7.3 = -1+2.82+1.37 = 3.19, giving 3.
			SoLuong = (int)(-1 + Mathf.Abs(Mathf.Sin((-40 + level*15)*Mathf.PI/180))*3 + level/7.3);
		}
		if (SoLuong <= 0)
		{
			SoLuong = 0;
		}
		
		return SoLuong;
	}
	
	public int SoLuongD4(int level)
	{
		if (level < 10)
		{
			switch (level)
			{
				
				case 1:
					SoLuong = 0;
					break;
				
				case 2:
					SoLuong = 0;
					break;
				
				case 3:
					SoLuong = 0;
					break;
				
				case 4:
					SoLuong = 0;
					break;
				
				case 5:
					SoLuong = 1;
					break;
				
				case 6:
					SoLuong = 1;
					break;
				
				case 7:
					SoLuong = 2;
					break;
				
				case 8:
					SoLuong = 2;
					break;
				
				case 9:
					SoLuong = 2;
					break;
			}
		}
		else
		{
			// Level 10: -1+|sin 135°|·2.5+10/8.7 = -1+1.77+1.15 = 1.92, giving 1.
			SoLuong = (int)(-1 + Mathf.Abs(Mathf.Sin((-15 + level*15)*Mathf.PI/180))*2.5 + level/8.7);
		}
		if (SoLuong <= 0)
		{
			SoLuong = 0;
		}
		
		return SoLuong;
	}
}
