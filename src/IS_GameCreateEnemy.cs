using UnityEngine;

/// <summary>
/// This class holds the enemy prefabs, and IS_GameCreateEnemy_D1 derives from it.
/// </summary>
public class IS_GameCreateEnemy : MonoBehaviour
{
	public GameObject[] Enemy;
	public IS_GameGetSet getset = new IS_GameGetSet();

    // Use this for initialization
    void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
