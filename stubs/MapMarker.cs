// Stand-in for the minimap asset's MapMarker (a plain stand-in): there is no minimap here; DinoAI
// only turns the marker on.
using UnityEngine;

public class MapMarker : MonoBehaviour
{
}
