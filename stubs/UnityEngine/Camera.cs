// Stand-in for Unity's Camera: Camera.main, and a plain orthographic mapping between the world and
// an 800 x 600 screen at 100 pixels a unit, centred on the camera.
namespace UnityEngine
{
	public class Camera : Component
	{
		const float pixelsPerUnit = 100;
		const float centerX = 400;
		const float centerY = 300;

		// The camera of the first active object tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject obj in GameObject.all)
				{
					if (obj.tag == "MainCamera" && obj.activeInHierarchy)
						return obj.GetComponent<Camera>();
				}
				return null;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 camera = transform.position;
			return new Vector3((position.x - camera.x) * pixelsPerUnit + centerX, (position.y - camera.y) * pixelsPerUnit + centerY, position.z - camera.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 camera = transform.position;
			return new Vector3((position.x - centerX) / pixelsPerUnit + camera.x, (position.y - centerY) / pixelsPerUnit + camera.y, position.z + camera.z);
		}
	}
}
