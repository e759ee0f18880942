// Stand-in for the touch controller asset (not the asset itself): the game only turns it on and
// off; the host's move command does its walking and turning.
using UnityEngine;

public class TouchController : MonoBehaviour
{
}
