// Stand-ins for the engine's image effects: plain behaviours that render nothing.
using UnityEngine;

public class Bloom : MonoBehaviour
{
}

public class Vignetting : MonoBehaviour
{
}

public class VortexEffect : MonoBehaviour
{
	public float angle;
}
