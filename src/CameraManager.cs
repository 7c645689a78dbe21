using UnityEngine;

/// <summary>
/// Keeps the main camera behind the current ball. After a kick the smoothing drops, so the camera
/// trails the shot; a new ball brings it back.
/// </summary>
public class CameraManager : MonoBehaviour {
	
	public Vector3 offset = new Vector3(0, 1.5f, -4);
	public float smooth = 5;
	public float currentSmooth = 5;
	Transform target;
	
	public static void UseExistingOrCreateNewMainCamera(){
		GameObject cam = GameObject.FindWithTag("MainCamera");
		if(cam == null){
			cam = new GameObject("Main Camera");
			cam.tag = "MainCamera";
		}
		if(cam.GetComponent<CameraManager>() == null) cam.AddComponent<CameraManager>();
	}
	
	void ReloadTarget(){
		target = GameObject.FindWithTag("lookAtPos").transform;
		currentSmooth = smooth;
	}
	
	void ReduceSmooth(){
		currentSmooth = smooth / 4;
	}
	
	void LateUpdate(){
		if(target != null)
			transform.position = Vector3.Lerp(transform.position, target.position + offset, currentSmooth * Time.deltaTime);
	}
}
