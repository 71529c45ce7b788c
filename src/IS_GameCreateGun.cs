using UnityEngine;

/// <summary>
/// The names of the chosen guns come from getset and are loaded from a Resources folder. A name
/// with no matching prefab gives null, and that gun is skipped.
/// </summary>
public class IS_GameCreateGun : MonoBehaviour
{
	public GameObject PrimaryGun,SecondaryGun;
	
	// Use this for initialization
	void Start ()
	{
		IS_GameGetSet getset = new IS_GameGetSet();
		
		PrimaryGun = (GameObject) Resources.Load(getset.PrimaryNameGun);
		SecondaryGun = (GameObject)Resources.Load(getset.SecondaryNameGun);
		
		if (PrimaryGun)
		{
			GameObject Primary;
			Primary = (GameObject)Instantiate(PrimaryGun  , Vector3.zero , Quaternion.identity);
			// The gun is parented first, so the pose set below is taken at the holder and relative to it.
			Primary.transform.parent = transform;
			Primary.transform.localPosition = Vector3.zero;
			Primary.transform.LookAt(transform);
			Primary.transform.localRotation = Quaternion.Euler(-90,0,0);
			
		}
		if (SecondaryGun)
		{
			GameObject Secondary;
			Secondary = (GameObject)Instantiate(SecondaryGun , Vector3.zero , Quaternion.identity);
			Secondary.transform.parent = transform;
			Secondary.transform.localPosition = Vector3.zero;
			Secondary.transform.LookAt(transform);
			Secondary.transform.localRotation = Quaternion.Euler(-90,0,0);
		}
	
	}
	
	void Update ()
	{
	}
}
