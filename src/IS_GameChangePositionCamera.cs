using UnityEngine;

public class IS_GameChangePositionCamera : MonoBehaviour
{
	public TweenPosition tweenPosition;
	public GameObject FromPosition,ToPosition;
	
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	/// <summary>
	/// The endpoints are read again each time the object is enabled, so any change to the marker
	/// objects takes effect on the next enable.
	/// </summary>
	void OnEnable()
	{
		tweenPosition.from = FromPosition.transform.localPosition;
		tweenPosition.to = ToPosition.transform.localPosition;
	}
}
