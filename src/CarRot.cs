using UnityEngine;

public class CarRot : MonoBehaviour {
	public float ax,ay,az,speed=10;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Axis (0,1,0) at speed 10 spins 10 degrees per second, whatever the frame rate.
		transform.Rotate(new Vector3(ax,ay,az)*speed*Time.deltaTime);
	}
}
