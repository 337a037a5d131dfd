/*
 * Links a tab line to its sector view and RectTransform; hierarchy and cabinet are not serialized,
 * so code must assign them.
 */
using System;
using UnityEngine;

public class UISV_TabLine : ManualBehaviour
{
    public UISectorView sectorView;
    [NonSerialized]
    public UISV_Hierarchy hierarchy;
    [NonSerialized]
    public UISV_Cabinet cabinet;
    public RectTransform rectTrans;
}
