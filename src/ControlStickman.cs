using UnityEngine;

// Controls the diving stickman; the dive itself is not in these files.
public class ControlStickman : MonoBehaviour
{
    /// <summary>
    /// Set by GameplayController.LoadPlayerTuck. Wire leaves it null, since Tuck is not a
    /// component.
    /// </summary>
    public Tuck currentTuck;
}
