/*
 * Moves a sprite toward preset anchor Transforms and bobs it vertically in coroutines. Each public
 * move method stores a speed, a target and a mode flag. Update then follows that flag every frame
 * until the target is reached, and sets the flag back to 0 so the sprite stays put.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class MoveSprite : MonoBehaviour
{
	public Transform left;
	public Transform right;
	public Transform leftOff;
	public Transform rightOff;
	public Transform center;
	public Transform target;
	public float speed;
	/// <summary>
	/// 0 idles. 1 stops once x matches the target, so y may still differ. 2 stops once y matches,
	/// so x may still differ.
	/// </summary>
	public int movement;
	public Transform bottom;
	
	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
		if (movement == 1) {
			float step = speed * Time.deltaTime;
			this.transform.position = Vector3.MoveTowards (this.transform.position, target.position, step);
			// Exact float equality can hold here because MoveTowards returns the target position
			// itself once it is within one step.
			if (this.transform.position.x == target.transform.position.x)
				movement = 0;
		}

		if (movement == 2) {
			float step = speed * Time.deltaTime;
			this.transform.position = Vector3.MoveTowards (this.transform.position, target.position, step);
			if (this.transform.position.y == target.transform.position.y)
				movement = 0;
		}

	}

	public virtual void  moveOffLeft(int speed)
	{
		this.speed = speed;
		target = leftOff;
		movement = 1;
	}

	public virtual void  moveOffRight(int speed)
	{
		this.speed = speed;
		target = rightOff;
		movement = 1;
	}

	public virtual void  moveRight(int speed)
	{
		this.speed = speed;
		target = right;
		movement = 1;
	}

	public virtual void  moveLeft(int speed)
	{
		this.speed = speed;
		target = left;
		movement = 1;
	}

	public virtual void  moveCenter(int speed)
	{
		this.speed = speed;
		target = center;
		movement = 1;
	}
	
	/// <summary>
	/// Uses mode 2, so the move ends when the sprite reaches the bottom anchor's height.
	/// </summary>
	public virtual void  moveBottom(int speed)
	{
		this.speed = speed;
		target = bottom;
		movement = 2;
	}
	
	public virtual void  moveCenter2(int speed)
	{
		this.speed = speed;
		target = center;
		movement = 2;
	}
	
	/// <summary>
	/// Rises 0.01 units for 11 steps, then falls 0.01 for 11, peaking 0.11 above the start and
	/// ending where it began. Each wait lasts at least one frame, so the duration depends on frame
	/// rate.
	/// </summary>
	public virtual IEnumerator  jump()
	{
		int i = 0;
		while (i < 22) {
			if (i < 11) {
				var pos0 = this.transform.position;
				pos0.y = this.transform.position.y + 0.01f;
				this.transform.position = pos0;
			} else {
				var pos1 = this.transform.position;
				pos1.y = this.transform.position.y - 0.01f;
				this.transform.position = pos1;
			}


			yield return new WaitForSeconds(0.005f);
			i++;
		}
	}

	/// <summary>
	/// Runs the jump cycle twice in a row.
	/// </summary>
	public virtual IEnumerator  doubleJump()
	{
		int i = 0;
		while (i < 22) {
			if (i < 11) {
				var pos0 = this.transform.position;
				pos0.y = this.transform.position.y + 0.01f;
				this.transform.position = pos0;
			} else {
				var pos1 = this.transform.position;
				pos1.y = this.transform.position.y - 0.01f;
				this.transform.position = pos1;
			}


			yield return new WaitForSeconds(0.005f);
			i++;
		}
		i=0;
		while (i < 22) {
			if (i < 11) {
				var pos0 = this.transform.position;
				pos0.y = this.transform.position.y + 0.01f;
				this.transform.position = pos0;
			} else {
				var pos1 = this.transform.position;
				pos1.y = this.transform.position.y - 0.01f;
				this.transform.position = pos1;
			}
			
			
			yield return new WaitForSeconds(0.005f);
			i++;
		}
	}
}
