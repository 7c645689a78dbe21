using UnityEngine;

/// <summary>
/// Shows one child page at a time; btnController steps it back or forward with IndexValue.
/// </summary>
public class MenuPageCon : MonoBehaviour {
	
	int index;
	
	void Start () {
		IndexValue(0);
	}
	
	void IndexValue (int step) {
		index = Mathf.Clamp(index + step, 0, transform.childCount - 1);
		for(int i = 0; i < transform.childCount; i++)
			transform.GetChild(i).gameObject.SetActive(i == index);
	}
}
