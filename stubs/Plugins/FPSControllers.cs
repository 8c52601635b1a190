// Stand-ins for the standard FPS controllers (outside code): behaviours that InputSlectionDevice
// enables and disables.
using UnityEngine;

public class FPSInputController : MonoBehaviour { }

public class FPSInputControllerMobile : MonoBehaviour { }
