/*
 * Serializable pairing of a GameObject with an enabled flag, default on.
 */
using UnityEngine;
using System;

namespace TouchControlsKit{
[System.Serializable]
public class Receiver
{
    public GameObject receiver;
    public bool enabled = true;
}


}
