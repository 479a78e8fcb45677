/*
 * Schedules its game object for destruction two seconds after Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyMe : MonoBehaviour
{
    public DestroyMe()
    {
    }
    public virtual void Start()
    {
        Destroy(gameObject, 2f);
    }
    public virtual void Main()
    {
    }
}
