/*
 * Empty component; its Start method does nothing.
 */
using UnityEngine;

public class OnmouseDown : MonoBehaviour {

	void Start () {
        
	}
	
}
