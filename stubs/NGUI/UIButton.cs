// Stand-in for NGUI 3's UIButton. The game only holds buttons in fields and reaches their
// objects; clicks go through UIEventListener.
using UnityEngine;

public class UIButton : MonoBehaviour
{
}
