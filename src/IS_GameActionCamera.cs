/*
 * An empty MonoBehaviour with no fields, so it receives no messages.
 */
using UnityEngine;

public class IS_GameActionCamera : MonoBehaviour
{
}
