using UnityEngine;

[System.Serializable]
public class RayuelaDraggable : MonoBehaviour
{
	public bool cogido;
	public Camera cam;
	public Vector2 pos;

		public virtual void Start ()
		{
				cam = Camera.main;
				// pos holds the pointer's world position, kept up to date while the child is held.
				pos = Input.mousePosition;

				pos = cam.ScreenToWorldPoint (pos);

				
				// The body and collider are added at runtime so trigger events reach the slots. A
				// non-kinematic body with zero gravity responds to collisions without falling.
				gameObject.AddComponent (typeof(Rigidbody2D));
				gameObject.AddComponent (typeof(BoxCollider2D));
				rigidbody2D.gravityScale = 0;
				rigidbody2D.isKinematic = false;
		}
		public virtual void Update ()
		{
				// While held, the child follows the pointer.
				if (cogido) {
						pos = cam.ScreenToWorldPoint (Input.mousePosition);
						transform.position = pos;
				}
		}
		public virtual void OnMouseDown ()
		{
				cogido = true;
		}

		public virtual void OnMouseUp ()
		{
				cogido = false;
		}
}
