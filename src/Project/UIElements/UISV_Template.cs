/*
 * A component whose only declared state is its RectTransform.
 */
using UnityEngine;

public class UISV_Template : ManualBehaviour
{
    public RectTransform rectTrans;
}
