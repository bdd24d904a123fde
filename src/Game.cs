using UnityEngine;

/// <summary>
/// The level's state that the other scripts report to.
/// </summary>
public class Game : MonoBehaviour
{
    public bool trailerParked;
}
