using UnityEngine;

/// <summary>
/// On the player's camera; the game turns it off when a level ends.
/// </summary>
public class PlayerCamera : MonoBehaviour
{
}
