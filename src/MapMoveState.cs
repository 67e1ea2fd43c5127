/*
 * Enumerates whether map movement is idle, speeding up or slowing down.
 */
using UnityEngine;
using UnityEngine.UI;



enum MapMoveState
{
    None = 0,
    AddSpeeding = 1,
    SubSpeeding = 2

}
