/*
 * Drives the player's tank-style movement: Update reads axes and keys, picks moveSpeed from walk,
 * sprint, reverse and crouch states, drains or refills stamina on StaminaManager, and narrows or
 * restores the enemy's view cone, while FixedUpdate turns and moves the CharacterController with
 * that speed plus gravity. Update also sets the animator's walk, run and crouch bools. Start must
 * run before movement, since it caches the controller and the animator on the first child of the
 * Player-tagged object and sets the stamina rates.
 */
using UnityEngine;

public class managerController : MonoBehaviour
{
    [SerializeField] public bool playerdisabled;
    private CharacterController _charController;

    private Animator _animator;
    private float inputX;
    private float inputZ;
    private Vector3 v_movement;
    private Vector3 v_velocity;
    public float moveSpeed;
    public float normalSpeed;
    private float gravity;
    /// <summary>
    /// Sprinting moves at 40 units per second against the normal 25.
    /// </summary>
    private float sprintSpeed = 40f;
    private bool isSprinting;
    private bool isReversing;
    private float reverseSpeed;
    public bool allowSprint = true;

    public StaminaManager staminaManagerScript;
    public enemyAI enemyAIScript;

    public bool toggleCrouch;



    // Start is called before the first frame update
    void Start()
    {
        //Find the character and animator component on the player
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        _charController = player.GetComponent<CharacterController>();
        // The Animator must sit on the player's first child; GetChild(0) throws if there is none.
        _animator = player.transform.GetChild(0).GetComponent<Animator>();

        //Declare the move speed and stamina and gravity
        moveSpeed = 25f;
        normalSpeed = 25f;
        gravity = 0.5f;
        staminaManagerScript.staminaChangeValue = 400f;
        staminaManagerScript.staminaRegenValue = 200f;

        //Set the reverse speed
        reverseSpeed = 18f;
    }

    // Update is called once per frame
    void Update()
    {
        //Getting the axis for movement
        inputX = Input.GetAxis("Horizontal");
        inputZ = Input.GetAxis("Vertical");



        //If player is moving forward, backwards or left and right, then change walking animation according to this conditions
        if (inputZ > 0 || inputZ < 0 || inputX > 0 || inputX < 0)
        {
            // These checks read moveSpeed before this frame's state logic below resets it, so the
            // animation follows the speed chosen on the previous frame.
            if (moveSpeed == normalSpeed)
            {

                //Walk foward
                _animator.SetBool("isWalk", true);
                _animator.SetBool("isCrouch", false);
                _animator.SetBool("isRun", false);
            }
            //If the player is reversing
            else if (moveSpeed == reverseSpeed)
            {
                //Walk backwards
                _animator.SetBool("isWalk", true);
                _animator.SetBool("isCrouch", false);
                _animator.SetBool("isRun", false);
            }
            //Faster reversing
            else if (moveSpeed == reverseSpeed)
            {
                //Walk backwards
                _animator.SetBool("isWalk", true);
                _animator.SetBool("isCrouch", false);
                _animator.SetBool("isRun", false);
            }
            //If player is sprinting
            else if (moveSpeed == sprintSpeed)
            {
                _animator.SetBool("isWalk", false);
                _animator.SetBool("isCrouch", false);
                _animator.SetBool("isRun", true);
            }
            //If player is crouching
            else if (moveSpeed == 15)
            {
                //Crouching
                _animator.SetBool("isWalk", false);
                _animator.SetBool("isCrouch", true);
                _animator.SetBool("isRun", false);
            }
        }

        //If the player is standing still, disable all animations
        else
        {
            _animator.SetBool("isWalk", false);
            _animator.SetBool("isCrouch", false);
            _animator.SetBool("isRun", false);
        }
        

        //If our player touches 'q', will either stand up or crouch
        if (Input.GetKeyDown(KeyCode.Q))
        {
            toggleCrouch = !toggleCrouch;
        }


        //If the player is not crouching
        if (toggleCrouch == false)
        {
            //Move speed is normal
            moveSpeed = normalSpeed;

            //The enemy can see the player in the normal area
            enemyAIScript.viewAngle = 120f;
            enemyAIScript.viewRadius = 150;


            //If the player is not tired and if he is able to sprint
            if (staminaManagerScript.stamina > 0 && allowSprint == true)
            {
                //And he tries to sprint
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    Debug.Log("Sprinting");

                    //Triggers our sprint mechanic
                    isSprinting = true;

                    //Decreases stamina value
                    staminaManagerScript.stamina -= staminaManagerScript.staminaChangeValue * Time.deltaTime;


                }

                //Doesn't sprint and regains stamina
                else
                {
                    isSprinting = false;
                    staminaManagerScript.stamina += staminaManagerScript.staminaRegenValue * Time.deltaTime;

                }

            }
            //Tired or banned from sprinting: the sprint ends
            else
            {
                isSprinting = false;
            }

            //When sprint is true, movespeed becomes the sprint speed
            if (isSprinting == true)
            {
                moveSpeed = sprintSpeed;
            }
            //If we stop sprinting OR stamina is equal or below 0, then back to normal
            if (isSprinting == false || staminaManagerScript.stamina <= 0)
            {
                //MoveSpeed back to normal
                moveSpeed = normalSpeed;

                //Stamina regains
                staminaManagerScript.stamina += staminaManagerScript.staminaRegenValue * Time.deltaTime;

                //If stamina is equal or below 0, ban sprinting
                if (staminaManagerScript.stamina <= 0)
                {
                    //Ability to sprint is false
                    allowSprint = false;
                }

            }
            //If stamina is maxed, allow sprinting again
            if (staminaManagerScript.stamina >= staminaManagerScript.maxStamina)
            {
                //Allow player to sprint
                allowSprint = true;
            }

            //Pushing the 's' key turns sprint off
            if(Input.GetKeyDown(KeyCode.S))
            {
                allowSprint = false;
            }

            //If the player is reversing
            if(Input.GetKey(KeyCode.S))
            {
                moveSpeed = reverseSpeed;
            }
            
        }


        //Crouch Mechanic
        //If the player is crouching
        if (toggleCrouch == true)
        {
            //Slower movespeed
            moveSpeed = 15;

            Debug.Log("Player is crouching");

            //Lessering the enemys view
            enemyAIScript.viewAngle = 90f;
            enemyAIScript.viewRadius = 120f;
        }


    }
    private void FixedUpdate()
    {
        if (playerdisabled == false)
        {
            //If character controller is on the ground, v_velocity 
            if (_charController.isGrounded)
            {
                v_velocity.y = 0;
            }
            //Else, gravity affects player
            else
            {
                // Gravity accumulates as downward displacement per physics step: at a 0.02 s step,
                // y falls by 0.01 each step, so after ten airborne steps the controller drops 0.1
                // units per step.
                v_velocity.y -= gravity * Time.deltaTime;
            }
            //V_movement is the controls for our player
            v_movement = _charController.transform.forward * inputZ;
            //V_rotate is how we rotate back and forth
            _charController.transform.Rotate(Vector3.up * inputX * (100 * Time.deltaTime));

            //Normal move apply - F/B/L/R
            _charController.Move(v_movement * moveSpeed * Time.deltaTime);

            //Gravity falling
            _charController.Move(v_velocity);
        }
    }
}
