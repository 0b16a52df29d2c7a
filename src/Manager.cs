/*
 * Base class for managers, joining Base with the empty IManager marker.
 */
using UnityEngine;

public class Manager : Base, IManager
{
    void Start () {}
    void Update () {}
}
