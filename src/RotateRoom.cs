/*
 * Turns the room about the vertical axis between -35, 0 and 35 degrees. Update reads Q and E to
 * pick the new target and the goal angle used to detect arrival, and FixedUpdate eases the
 * rotation toward the target and snaps it into place. rotating blocks new key presses until the
 * turn ends.
 */
using UnityEngine;

public class RotateRoom : MonoBehaviour {
    
    public float currentAngle;
    public int newrotation;
    public int goalangle;
    public bool rotating;
    public int turnangle = 35;
    public float moveSpeed = 35f;
    public float rotationrate = 0.22f;
    public bool posrotation = true;


    //rotate to a certain angle
    void Update()
    {
         
        // Q only works while newrotation is below 35 and no turn is running. With turnangle 35
        // that allows one step up from 0.
        if(Input.GetKeyDown(KeyCode.Q) && newrotation < 35 && !rotating)
        {
            rotating = true;
            posrotation = true;
            
            // With the default turnangle of 35, Q from -35 gives 0 with a goal of 360, because
            // eulerAngles reports angles approaching 0 from below as values near 360. Q from 0
            // gives 35 with a goal of 35. Other turnangle values match no case and keep the old
            // goalangle.
            newrotation += turnangle;
            switch (newrotation)
            {
                case 35:
                    goalangle = 35;
                    break;
                case 0:
                    goalangle = 360;
                    break;
                default:
                    break;
            }
        }

        if (Input.GetKeyDown(KeyCode.E) && newrotation > -35 && !rotating)
        {
            rotating = true;
            posrotation = false;

            // E mirrors Q: from 35 it gives 0 with goal 0, and from 0 it gives -35 with goal 325,
            // the value eulerAngles reports for -35.
            newrotation -= turnangle;
            
                switch (newrotation)
                {
                    case -35:
                        goalangle = 325;
                        break;
                    case 0:
                        goalangle = 0;
                        break;
                    default:
                        break;
                }
            

        }
    }
    //to make it rotate every fixed time
    void FixedUpdate()
    {
        if(rotating)
        {
            Quaternion quatRot = Quaternion.AngleAxis(newrotation, Vector3.up);
            // Each fixed step covers 22% of the remaining angle, so the turn only ever approaches
            // the target. Arrival counts as coming within 0.1 degree of goalangle, and y is then
            // set to newrotation exactly.
            transform.rotation = Quaternion.Slerp(transform.rotation, quatRot, rotationrate);



            
            currentAngle = transform.rotation.eulerAngles.y;
            if(posrotation)
            { 
            if (currentAngle >= (goalangle - 0.1f))
            {
                rotating = false;
                Vector3 tempEuler;
                tempEuler = transform.rotation.eulerAngles;
                tempEuler.y = newrotation;
                transform.rotation = Quaternion.Euler(tempEuler);

                    if (newrotation >= 359)
                    {
                        newrotation = 0;
                    }
                }
            }
            else
            {
            if (currentAngle <= (goalangle + 0.1f))
            {
                rotating = false;
                Vector3 tempEuler;
                tempEuler = transform.rotation.eulerAngles;
                tempEuler.y = newrotation;
                transform.rotation = Quaternion.Euler(tempEuler);

                        if (newrotation <= -360)
                        {
                            newrotation = 0;
                        }
                    }
                }
            }
       

    }
}
