/*
 * Spawns four enemy kinds on timers. Each CreateEnemyDn places a clone of Enemy[n-1] at the
 * PositionCreate entry picked by ListPosion at the current cursor, then advances the cursor and
 * wraps it after 11 steps. The Repeat and WithTime methods start repeating spawns with level-based
 * intervals, and the Cancel methods stop one kind each. One second after Start, all four spawners
 * are cancelled.
 */
using UnityEngine;
using System.Collections;

public class IS_GameCreateEnemyNew : MonoBehaviour
{
	public GameObject[] Enemy;
	public GameObject[] PositionCreate;
	private float time;
	private float timeD1;
    float timeD2, timeD3, timeD4;
	private IS_GameGetSet getset = new IS_GameGetSet();
	
	
	void Start ()
	{
		StartCoroutine("WaitCancelRepeating");
		// Cursor into ListPosion reset, so spawning starts at its first entry.
		getset.PositionCreate = 0;
	}
	
	void Update ()
	{
		if (time <= 0)
		{
			CancelInvoke("CreaeteEnemyD1");
		}
	}
	
	
	public void CreateEnemyD1()
	{
		// ListPosion must hold at least 11 entries, each a valid index into PositionCreate.
		Object.Instantiate(Enemy[0],PositionCreate[(int)getset.ListPosion[getset.PositionCreate]].transform.position,Enemy[0].transform.rotation);
		getset.PositionCreate = getset.PositionCreate+1;
		// The cursor runs 0 to 10: at 10 it steps to 11 and is reset to 0.
		if (getset.PositionCreate >= 11)
		{
			getset.PositionCreate = 0;
		}
	}
	public void CreateEnemyD2()
	{
		Object.Instantiate(Enemy[1],PositionCreate[(int)getset.ListPosion[getset.PositionCreate]].transform.position,Enemy[1].transform.rotation);
		getset.PositionCreate = getset.PositionCreate+1;
		if (getset.PositionCreate >= 11)
		{
			getset.PositionCreate = 0;
		}
	}

	public void CreateEnemyD3()
	{
		Object.Instantiate(Enemy[2],PositionCreate[(int)getset.ListPosion[getset.PositionCreate]].transform.position,Enemy[2].transform.rotation);
		getset.PositionCreate = getset.PositionCreate+1;
		if (getset.PositionCreate >= 11)
		{
			getset.PositionCreate = 0;
		}
	}

	public void CreateEnemyD4()
	{
		Object.Instantiate(Enemy[3],PositionCreate[(int)getset.ListPosion[getset.PositionCreate]].transform.position,Enemy[3].transform.rotation);
		getset.PositionCreate = getset.PositionCreate+1;
		if (getset.PositionCreate >= 11)
		{
			getset.PositionCreate = 0;
		}
	}

	public void CreateEnemyD1Repeat(int level)
	{
		// Integer division, first spawn at once: level 7 gives 7/3+2 = 4 seconds between spawns.
		// Calling this again adds a second repeat, and CancelInvoke by name stops both.
		InvokeRepeating("CreateEnemyD1",0,level/3+2);
	}
	public void CreateEnemyD2Repeat(int level)
	{
		// Level 7 gives 3 seconds.
		InvokeRepeating("CreateEnemyD2",0,level/3+1);
	}
	public void CreateEnemyD3Repeat(int level)
	{
		// Level 7 gives max(1,1)=1 second; level 12 gives 3.
		InvokeRepeating("CreateEnemyD3",0,Mathf.Max(1,level/4));
	}
	public void CreateEnemyD4Repeat(int level)
	{
		InvokeRepeating("CreateEnemyD4",0,Mathf.Max(1,level/4));
	}

	public void CreateEnemyD1WithTime(int level)
	{
		// Integer Random.Range excludes the upper bound, and the interval is drawn once and then
		// fixed. Level 7 gives Range(2,9), so 2 to 8 seconds; level 1 gives 1 or 2.
		InvokeRepeating("CreateEnemyD1",0,Random.Range(Mathf.Max(1,level/3),2*((level+1)/2)+1));
	}
	public void CreateEnemyD2WithTime(int level)
	{
		InvokeRepeating("CreateEnemyD2",0,Random.Range(Mathf.Max(1,level/3),2*((level+1)/2)+1));
	}
	public void CreateEnemyD3WithTime(int level)
	{
		// Level 7 gives Range(1,9), so 1 to 8 seconds.
		InvokeRepeating("CreateEnemyD3",0,Random.Range(Mathf.Max(1,level/4),2*((level+1)/2)+1));
	}
	public void CreateEnemyD4WithTime(int level)
	{
		InvokeRepeating("CreateEnemyD4",0,Random.Range(Mathf.Max(1,level/4),2*((level+1)/2)+1));
	}
	
	/// <summary>
	/// Started from Start; any spawner begun before it resumes is stopped here.
	/// </summary>
	IEnumerator WaitCancelRepeating()
	{
		yield return new WaitForSeconds(1);
		CancelInvoke("CreateEnemyD1");
		CancelInvoke("CreateEnemyD2");
		CancelInvoke("CreateEnemyD3");
		CancelInvoke("CreateEnemyD4");
	}
	
	public void CancelRepeatingCreateEnemyD1()
	{
		CancelInvoke("CreateEnemyD1");
	}
	public void CancelRepeatingCreateEnemyD2()
	{
		CancelInvoke("CreateEnemyD2");
	}
	public void CancelRepeatingCreateEnemyD3()
	{
		CancelInvoke("CreateEnemyD3");
	}
	public void CancelRepeatingCreateEnemyD4()
	{
		CancelInvoke("CreateEnemyD4");
	}
}
