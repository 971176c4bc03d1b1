using UnityEngine;

public class Build : MonoBehaviour
{
    // Seconds the zoo keeps breeding while the player is away.
    public static int maxIdleTime = 3600;
}
