// Stand-ins for Unity's camera scripts SmoothFollow and SmoothLookAt: plain behaviours, of which only enabled is used.
using UnityEngine;

public class SmoothFollow : MonoBehaviour {
}

public class SmoothLookAt : MonoBehaviour {
}
