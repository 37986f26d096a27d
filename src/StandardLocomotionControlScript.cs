using UnityEngine;


[RequireComponent(typeof(Animator))]
public class StandardLocomotionControlScript : MonoBehaviour
{
    [System.NonSerialized]
    Animator anim;
    AnimatorStateInfo currentBaseState;
    public float I_Counter = 1f;
    /// <summary>
    /// Full-path hash of the Base Layer idle state, compared against layer 0's nameHash each step.
    /// </summary>
    static int idleState = Animator.StringToHash("Idle.idle");

    public int I_Switcher = 1;

    public float animSpeed = 1f;
    public float lookSmoother = 3f;

    private void OnGUI()
    {
        GUILayout.Label("CONTROLS");
        GUILayout.Label("Movement: W A S D");
        GUILayout.Label("Shift: Slide");
        GUILayout.Label("Space: Jump");
    }

    void Start()
    {
        anim = GetComponent<Animator>();

    }

    public int Slide;
    public int Jump;





    void FixedUpdate()
    {
        {                                   // this is the ideal place to override animator values so we avoid timing conflicts

            float h = Input.GetAxis("Horizontal");
            float v = Input.GetAxis("Vertical");

            // Both axes range from -1 to 1 and drive the Speed and Direction parameters directly.
            anim.SetFloat("Speed", v);                      // set our animator's float parameter 'Speed' equal to the vertical input axis				
            anim.SetFloat("Direction", h);  // set our animator's float parameter 'Direction' equal to the horizontal input axis		
            anim.SetFloat("IdleCounter", I_Counter);
            anim.speed = animSpeed;                     // set the speed of our animator to the public variable 'animSpeed'
            currentBaseState = anim.GetCurrentAnimatorStateInfo(0); // set our currentState variable to the current state of the Base Layer (0) of animation
            // Counts seconds in idle; at a 0.02 fixed step, 250 steps make 5 seconds.
            I_Counter = I_Counter + Time.fixedDeltaTime;


            // Leaving idle restarts the count, so only unbroken idle time reaches the 5 second
            // threshold.
            if (currentBaseState.nameHash != idleState)
            {
                I_Counter = 0;
                anim.SetFloat("IdleCounter", I_Counter);

            }


            if (currentBaseState.nameHash == idleState)
            {

                // Every 5 idle seconds IdleSwitcher flips between 1 and 2 and the count restarts;
                // any other value is never changed here.
                if (I_Switcher == 1 & I_Counter > 5)
                {
                    I_Counter = 0f;
                    anim.SetFloat("IdleCounter", I_Counter);
                    I_Switcher = 2;
                    anim.SetInteger("IdleSwitcher", I_Switcher);



                }
                else if (I_Switcher == 2 & I_Counter > 5)
                {
                    I_Counter = 0;
                    anim.SetFloat("IdleCounter", I_Counter);
                    I_Switcher = 1;
                    anim.SetInteger("IdleSwitcher", I_Switcher);



                }

            }






            // Slide, Jump and Crouch follow the held keys on every step, so a press or release on a
            // frame with no fixed step is not missed.
            if (Input.GetKey(KeyCode.LeftShift))
            {
                anim.SetInteger("Slide", 1);
            }
            if (!Input.GetKey(KeyCode.LeftShift))
            {
                anim.SetInteger("Slide", 0);
            }

            if (Input.GetKey(KeyCode.Space))
            {
                anim.SetInteger("Jump", 1);
            }

            if (!Input.GetKey(KeyCode.Space))
            {
                anim.SetInteger("Jump", 0);
            }

            if (Input.GetKey(KeyCode.LeftControl))
            {
                anim.SetInteger("Crouch", 1);
            }

            if (!Input.GetKey(KeyCode.LeftControl))
            {
                anim.SetInteger("Crouch", 0);
            }

        }
    }


}
