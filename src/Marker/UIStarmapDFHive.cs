/*
 * Data-only component that bundles scene references, orbit-line drawing objects and a projected
 * screen coordinate pair for other starmap code to set and read.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIStarmapDFHive : ManualBehaviour
{
    public UIStarmap starmap;

    [SerializeField]
    public GameObject objPrefab;

    [SerializeField]
    public Text nameText;

    public EnemyDFHiveSystem hive;

    public GameObject relatedObject;

    public LineRenderer orbitRenderer;

    public Material orbitMat;

    public GameHistoryData gameHistory;

    public Vector2 projectedCoord;

    public bool projected;
}
