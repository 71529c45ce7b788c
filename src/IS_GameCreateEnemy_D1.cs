/*
 * Subclass of IS_GameCreateEnemy that adds no behaviour of its own.
 */
using UnityEngine;

public class IS_GameCreateEnemy_D1 : IS_GameCreateEnemy
{
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
	}
	
}
