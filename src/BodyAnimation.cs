/*
 * Each frame, converts the shared Panel.gearStage and Panel.gazStage values into press flags and
 * plays the matching hand clip on the Hends object. Stage 1 of gear starts the Gear clip, stage 1
 * of gaz starts Gaz, and stage 3 of gaz starts UnGaz. The three play methods share myState, which
 * records the last clip started.
 */
using System;
using UnityEngine;

[Serializable]
public class BodyAnimation : MonoBehaviour
{
    public GameObject Hends;
    public AnimationClip Gear;
    public AnimationClip Gaz;
    public AnimationClip UnGaz;
    public bool Button0;
    public bool ButtonUp0;
    public bool ButtonDown0;
    public bool Button1;
    public bool ButtonUp1;
    public bool ButtonDown1;
    /// <summary>
    /// Last clip started; each play method calls Play only when the requested state differs, so a
    /// stage held over many frames starts its clip once rather than restarting it every frame.
    /// </summary>
    public animationState myState;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        // Stage 1 sets the down flag, 2 the held flag and 3 the up flag; 0 and any other value
        // clear all three.
        if (Panel.gearStage == 0)
        {
            this.ButtonDown0 = false;
            this.Button0 = false;
            this.ButtonUp0 = false;
        }
        else if (Panel.gearStage == 1)
        {
            this.ButtonDown0 = true;
            this.Button0 = false;
            this.ButtonUp0 = false;
        }
        else if (Panel.gearStage == 2)
        {
            this.ButtonDown0 = false;
            this.Button0 = true;
            this.ButtonUp0 = false;
        }
        else if (Panel.gearStage == 3)
        {
            this.ButtonDown0 = false;
            this.Button0 = false;
            this.ButtonUp0 = true;
        }
        else
        {
            this.ButtonDown0 = false;
            this.Button0 = false;
            this.ButtonUp0 = false;
        }
        if (Panel.gazStage == 0)
        {
            this.ButtonDown1 = false;
            this.Button1 = false;
            this.ButtonUp1 = false;
        }
        else if (Panel.gazStage == 1)
        {
            this.ButtonDown1 = true;
            this.Button1 = false;
            this.ButtonUp1 = false;
        }
        else if (Panel.gazStage == 2)
        {
            this.ButtonDown1 = false;
            this.Button1 = true;
            this.ButtonUp1 = false;
        }
        else if (Panel.gazStage == 3)
        {
            this.ButtonDown1 = false;
            this.Button1 = false;
            this.ButtonUp1 = true;
        }
        else
        {
            this.ButtonDown1 = false;
            this.Button1 = false;
            this.ButtonUp1 = false;
        }
        // Checked in order, so if gearStage and gazStage are both 1 in one frame, Gear starts,
        // then Gaz replaces it and myState ends as Gaz.
        if (this.ButtonDown0)
        {
            this.animGear();
        }
        if (this.ButtonDown1)
        {
            this.animGaz();
        }
        if (this.ButtonUp1)
        {
            this.animUnGaz();
        }
    }
    
    public virtual void animGaz()
    {
        if (this.myState != animationState.Gaz)
        {
            // Plays by clip name, so the clip must exist on the Animation component of Hends.
            this.Hends.GetComponent<Animation>().Play(this.Gaz.name);
            this.myState = animationState.Gaz;
        }
    }
    
    public virtual void animUnGaz()
    {
        if (this.myState != animationState.UnGaz)
        {
            this.Hends.GetComponent<Animation>().Play(this.UnGaz.name);
            this.myState = animationState.UnGaz;
        }
    }
    
    public virtual void animGear()
    {
        if (this.myState != animationState.Gear)
        {
            this.Hends.GetComponent<Animation>().Play(this.Gear.name);
            this.myState = animationState.Gear;
        }
    }
}
