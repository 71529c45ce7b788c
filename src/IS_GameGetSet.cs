using UnityEngine;

/// <summary>
/// The values that the scripts share. Every instance reads and writes the same PlayerPrefs keys, so a
/// new IS_GameGetSet sees what another one wrote.
/// </summary>
public class IS_GameGetSet
{
	// The order in which the spawn points of IS_GameCreateEnemyNew are visited.
	public int[] ListPosion = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

	public int HeadShotCount
	{
		get { return PlayerPrefs.GetInt("HeadShotCount"); }
		set { PlayerPrefs.SetInt("HeadShotCount", value); }
	}

	public int HeadShotCountGameOver
	{
		get { return PlayerPrefs.GetInt("HeadShotCountGameOver"); }
		set { PlayerPrefs.SetInt("HeadShotCountGameOver", value); }
	}

	public int NumbersHeadshotEnemyPassLevel
	{
		get { return PlayerPrefs.GetInt("NumbersHeadshotEnemyPassLevel"); }
		set { PlayerPrefs.SetInt("NumbersHeadshotEnemyPassLevel", value); }
	}

	public int PositionCreate
	{
		get { return PlayerPrefs.GetInt("PositionCreate"); }
		set { PlayerPrefs.SetInt("PositionCreate", value); }
	}

	public string PrimaryNameGun
	{
		get { return PlayerPrefs.GetString("PrimaryNameGun"); }
		set { PlayerPrefs.SetString("PrimaryNameGun", value); }
	}

	public string SecondaryNameGun
	{
		get { return PlayerPrefs.GetString("SecondaryNameGun"); }
		set { PlayerPrefs.SetString("SecondaryNameGun", value); }
	}
}
