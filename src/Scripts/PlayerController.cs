/*
 * Drives a player that always runs right. Horizontal input only changes the speed, and vertical
 * input jumps or crouches. A ground check is done each frame, and it both allows jumping and picks
 * the animation. Touching a "Hazzard" turns the sprite red and passes the death to the
 * LevelManager found in Awake.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour 
{
	[SerializeField]
	private float m_moveSpeed;
	[SerializeField]
	private float m_jumpSpeed;
	[SerializeField]
	private LayerMask m_groundLayerMask;
	[SerializeField]
	private Collider2D m_playerCol;
	private bool m_isGrounded;
	private Animator m_animator;
	private Rigidbody2D m_rigidbody2D;
	private LevelManager m_levelManager;
		
	private void Awake()
	{
		m_animator = GetComponent<Animator>();
		m_rigidbody2D = GetComponent<Rigidbody2D>();
		m_levelManager = FindObjectOfType<LevelManager>();
	}
	
	void Update() 
	{		
		// Grounded means some collider on the ground layers overlaps a 2 by 0.6 box centred 0.75
		// below the player.
		m_isGrounded = Physics2D.OverlapBox(transform.position + Vector3.down * 0.75f, new Vector2(2, 0.6f), 0, m_groundLayerMask);

		float rawHorizontalInput = Input.GetAxisRaw("Horizontal");
		float rawVerticalInput = Input.GetAxisRaw("Vertical");

		if (rawHorizontalInput < 0)
		{
			// Left input never reverses direction. It only halves the forward speed, and right
			// input doubles it.
			m_rigidbody2D.velocity = new Vector2(m_moveSpeed / 2, m_rigidbody2D.velocity.y);
		}
		else if (rawHorizontalInput > 0)
		{
			m_rigidbody2D.velocity = new Vector2(m_moveSpeed * 2, m_rigidbody2D.velocity.y);
		}
		else
		{
			m_rigidbody2D.velocity = new Vector2(m_moveSpeed, m_rigidbody2D.velocity.y);
		}

		if (rawVerticalInput > 0 && m_isGrounded)
		{
			// This runs after the horizontal step, so a jump keeps the x speed chosen above.
			m_rigidbody2D.velocity = new Vector2(m_rigidbody2D.velocity.x, m_jumpSpeed);
		}

		if (rawVerticalInput < 0)
		{
			// Crouch takes priority, so holding down in the air still shows the crouch animation.
			m_animator.Play("PlayerCrouch");
		}
		else if (!m_isGrounded)
		{
			m_animator.Play("PlayerJump");
		}
		else
		{
			m_animator.Play("PlayerMovement");
		}

		// Holding down turns this collider off for as long as it is held.
		m_playerCol.enabled = rawVerticalInput >= 0;
	}


	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "Hazzard")
		{
			GetComponent<SpriteRenderer>().color = Color.red;

			m_levelManager.PlayerIsDead();
		}
	}
}
