using UnityEngine;

// Switched on and off by GUIController.Controls_Setup; its body is not among these scripts.
public class SwipeManager : MonoBehaviour {
}
