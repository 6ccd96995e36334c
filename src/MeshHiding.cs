/*
 * Switches this object's renderer off while the object tagged "Player" is farther than
 * Visible_distance, but only while Stat.MenuCounter is -2; in every other menu state the renderer
 * is kept on.
 */
using UnityEngine;

  public class MeshHiding : MonoBehaviour {
    private Transform Target;
    public int Visible_distance = 500;
    void Start () {
     
    }
    void Update () {
      if (Stat.MenuCounter == -2)
      {
         
          // Looked up by tag every frame, so a player spawned after this object starts is still
          // found.
          Target = GameObject.FindWithTag("Player").transform;
            float distance = Vector3.Distance(this.transform.position, this.Target.position);
        
            if (distance <= Visible_distance)
            {   
                GetComponent<Renderer>().enabled = true;
            }
            else if (distance > Visible_distance)
            {
                GetComponent<Renderer>().enabled = false;
            }
         


      }
      else GetComponent<Renderer>().enabled = true;
    }
}
