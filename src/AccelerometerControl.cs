/*
 * Moves an object by device tilt each physics step, then in LateUpdate, after the frame's Updates,
 * clamps it back inside the camera view so the position left each frame is on screen.
 */
using UnityEngine;

[System.Serializable]
public class AccelerometerControl : MonoBehaviour
{	
		public float speed = 10f;

		public virtual void FixedUpdate ()
		{
				// Tilt over unit length is cut to 1: (0.9, 0.9), sqrMagnitude 1.62, becomes about
				// (0.71, 0.71), while (0.6, 0.8) is kept as is.
				Vector2 movement = Vector2.zero;	
		  
				movement.x = Input.acceleration.x;
				movement.y = Input.acceleration.y;

				if (movement.sqrMagnitude > 1)
						movement.Normalize ();
				transform.Translate (movement * speed);
			
		
		}

		public virtual void LateUpdate ()
		{
				// The box is the view inset 60 world units at the sides and 100 at top and bottom;
				// adding the renderer's half-size below keeps the sprite's edges, not just its
				// centre, inside it.
				float leftLimit = Camera.main.ViewportToWorldPoint (Vector2.zero).x + 60;
				float rightLimit = Camera.main.ViewportToWorldPoint (Vector2.one).x - 60;
				float bottomLimit = Camera.main.ViewportToWorldPoint (Vector2.zero).y + 100;
				float topLimit = Camera.main.ViewportToWorldPoint (Vector2.one).y - 100;

				float newXPosition = transform.position.x;
				float newYPosition = transform.position.y;
				if (transform.position.x <= leftLimit + renderer.bounds.extents.x)
						newXPosition = leftLimit + renderer.bounds.extents.x;
				else
						if (transform.position.x >= rightLimit - renderer.bounds.extents.x)
								newXPosition = rightLimit - renderer.bounds.extents.x;

				if (transform.position.y <= bottomLimit + renderer.bounds.extents.y)
						newYPosition = bottomLimit + renderer.bounds.extents.y;
				else
						if (transform.position.y >= topLimit - renderer.bounds.extents.y)
								newYPosition = topLimit - renderer.bounds.extents.y;
			
				transform.position = new Vector2 (newXPosition, newYPosition);
		
		}
}
