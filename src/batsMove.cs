/*
 * Flies a bat around its parent: it spawns at a random scale and point in a sphere around the
 * parent, moves forward each frame while turning smoothly toward a waypoint, and calls Wander for
 * a new waypoint once within 25 units.
 */
using UnityEngine;

[System.Serializable]
public class batsMove : MonoBehaviour {
	
	public float _minSpeed = 50;
	public float _maxSpeed = 65;
	public float _minScale = 0.7f;
	public float _maxScale = 1;
	public int _spawnSphere = 350;
	public bool _dive = true;
	public float _diveValue = 100;
	public float _diveFrequency = 0.9f;
	private Transform lookAt;
	public float _damping = 2;
	private Vector3 wayPoint;
	private float _Yposition;
	private int Speed = 10;
	private bool _dived;
	
	public virtual void Start () {
		Wander();
		_Yposition = transform.position.y - transform.parent.transform.position.y;
		
		float _scale = Random.Range (_minScale, _maxScale);
		transform.localScale = new Vector3(_scale,_scale,_scale);

		transform.position = Random.insideUnitSphere * _spawnSphere + transform.parent.transform.position;
		
		// _Yposition is the local start y, added on top of the parent's y.
		float _newY = Random.Range(-25, 25) + _Yposition + transform.parent.transform.position.y;
		
		Vector3 _myPosition = transform.position;
		_myPosition.y = _newY;
		transform.position = _myPosition;
			
	}
	
	public virtual void Update () {
		
		transform.position += transform.TransformDirection(Vector3.forward) * Speed * Time.deltaTime;
		
		if((transform.position - wayPoint).magnitude < 25)
			Wander();
		
		
			Quaternion rotation = Quaternion.LookRotation(wayPoint - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, 
			                                      rotation, Time.deltaTime * _damping);
	}
	
	public virtual void Wander () {
		
		Speed = (int)Random.Range(_minSpeed, _maxSpeed);
		// A dive needs Random.value above _diveFrequency, about 10% with 0.9, and never follows
		// another dive.
		if(_dive == true && _dived == false && !(Random.value <= _diveFrequency)){
		
				foreach(AnimationState _aState in transform.FindChild("batModel").animation)
					{
						_aState.speed = 0.1f;	
						wayPoint.x = transform.position.x + Random.Range(-50, 50);
						wayPoint.z = transform.position.z + Random.Range(-50, 50);
						wayPoint.y = Random.Range(-25, 25) + _Yposition + transform.parent.transform.position.y;
						// The dive point lies within 50 units sideways and _diveValue below the
						// normal height band.
						wayPoint.y = wayPoint.y - _diveValue;
						_dived = true;
				}
				// Dives fly at 1.25 times _maxSpeed, truncated: 65 gives 81.
				Speed = (int)(_maxSpeed * 1.25f);
		}	
		else{
		
				foreach(AnimationState _aState in transform.FindChild("batModel").animation)
				{
					if(_dived == true)
					{
						// After a dive the animations play faster, e.g. Speed 60 gives 5.4 instead
						// of 3.6.
						_aState.speed = Speed * 0.09f;	
					}
					else{
					
						_aState.speed = Speed * 0.06f;	
					}
				}
				// Normal waypoints stay within _spawnSphere of the parent, with y kept within 25
				// of the starting height.
				wayPoint = Random.insideUnitSphere * _spawnSphere + transform.parent.transform.position;
				wayPoint.y = Random.Range(-25, 25) + _Yposition + transform.parent.transform.position.y;
				_dived = false;
		}
	}
}
