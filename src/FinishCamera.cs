/*
 * While Stat.MenuCounter is -2, looks up the Player-tagged object every frame and turns this
 * object to face it.
 */
using System;
using UnityEngine;

[Serializable]
public class FinishCamera : MonoBehaviour
{
    public Transform Target;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (Stat.MenuCounter == -2)
        {
            this.Target = GameObject.FindWithTag("Player").transform;
            this.transform.LookAt(this.Target);
        }
    }
}
