/*
 * An empty MonoBehaviour with no fields; only its inherited enabled flag exists.
 */
using UnityEngine;

public class IS_GameLookAtForCamera : MonoBehaviour
{
}
