/*
 * Keeps this object facing the main camera and spins it around its local Z axis at _RotSpeed
 * degrees per second.
 */
using UnityEngine;

public class BBFull : MonoBehaviour 
{

	public Camera _Camera;

	public float _Rot;

	public float _RotSpeed;

	private bool animPlayed = false;
	
	#region main

	void Start() 
	{
		if(null == _Camera)
		{
			// With no camera assigned, the last camera named MainCamera is used; if none matches,
			// the object never turns.
			Camera[] _cameras = GameObject.FindObjectsOfType (typeof(Camera)) as Camera[];
			
			for(int i = 0;i < _cameras.Length;i++)
			{
				if(_cameras[i].name.Equals("MainCamera"))
				{
					_Camera = _cameras[i];
				}
			}
		}
		
		if(null != _Camera)
		{
			Quaternion quat = Quaternion.Euler(0,_Rot,0);
			transform.LookAt(_Camera.transform.position);
			transform.rotation = transform.rotation * quat;
		}
	}

	void Update() 
	{
		if(null != _Camera)
		{
			float rot_input = Time.deltaTime;
			
			_Rot += rot_input * _RotSpeed;
			
			// LookAt is redone every frame before the accumulated roll is applied, so the spin
			// stays relative to facing the camera.
			Quaternion quat = Quaternion.Euler(0,0,_Rot);
			transform.LookAt(_Camera.transform.position);
			transform.rotation = transform.rotation * quat;
		}
	}
	#endregion
}
