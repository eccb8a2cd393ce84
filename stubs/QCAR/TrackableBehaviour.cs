// Stand-in for the QCAR augmented-reality SDK's trackable component (a tracked target in the scene).
using UnityEngine;

public class TrackableBehaviour : MonoBehaviour
{
}
