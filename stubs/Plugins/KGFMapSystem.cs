// Stand-in for the KGF map system asset (not the asset itself): the game only turns it on and off.
using UnityEngine;

public class KGFMapSystem : MonoBehaviour
{
}
