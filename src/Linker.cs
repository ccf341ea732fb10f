/*
 * Exposes a Move reference so that AnimationFinish can find it.
 */
using UnityEngine;

public class Linker : MonoBehaviour
{
    public Move Euoplocephalus; 
}
