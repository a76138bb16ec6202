using UnityEngine;

[System.Serializable]
public class DragPiecesNumbers : MonoBehaviour
{
	public bool cogido;
	public Camera cam;
	public Vector2 pos;

		public virtual void Start ()
		{
				cam = Camera.main;
				pos = Input.mousePosition;

				// pos holds the pointer's world position, kept up to date while the piece is held.
				pos = cam.ScreenToWorldPoint (pos);

				gameObject.AddComponent (typeof(Rigidbody2D));
				gameObject.AddComponent (typeof(BoxCollider2D));
				// A fixed angle keeps the piece upright.
				rigidbody2D.fixedAngle = true;
				rigidbody2D.gravityScale = 0;
				// The body is kinematic with zero gravity, so only script moves it, yet trigger
				// events still reach the slots.
				rigidbody2D.isKinematic = true;
		}
		public virtual void Update ()
		{
				// While held, the piece follows the pointer.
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
