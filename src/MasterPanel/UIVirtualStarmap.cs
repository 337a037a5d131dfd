/*
 * Virtual starmap that draws stars and the links between them from pooled nodes. OnGalaxyDataReset
 * rebuilds the display in three steps. It first hides every active star node, then activates one
 * node per star in galaxyData by index, and finally hides every connection line.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class UIVirtualStarmap : ManualBehaviour
{
    /// <summary>
    /// Pooled star entry. Its active flag is cleared together with hiding pointRenderer's game
    /// object, so the two stay in step.
    /// </summary>
    public class StarNode
    {
        public bool active;

        public StarData starData;

        public MeshRenderer pointRenderer;

        public Text nameText;

        public string textContent;
    }

    /// <summary>
    /// Pooled line entry linking starA to starB through its LineRenderer.
    /// </summary>
    public class ConnNode
    {
        public bool active;

        public StarData starA;

        public StarData starB;

        public LineRenderer lineRenderer;
    }

    [SerializeField]
    public Transform mapGroup;

    [SerializeField]
    public RectTransform textGroup;

    [SerializeField]
    public MeshRenderer starPointPrefab;

    [SerializeField]
    public MeshRenderer starPointSelection;

    [SerializeField]
    public MeshRenderer starPointBirth;

    [SerializeField]
    public Text nameTextPrefab;

    [SerializeField]
    public LineRenderer connLinePrefab;

    public Gradient starColors;

    public Color neutronStarColor;

    public Color whiteDwarfColor;

    public Color blackholeColor;

    public string clickText;

    public GalaxyData _galaxyData;

    public List<StarNode> starPool;

    public List<ConnNode> connPool;

    /// <summary>
    /// Plain wrapper over _galaxyData. Assigning it does not rebuild the pools; OnGalaxyDataReset
    /// does that.
    /// </summary>
    public GalaxyData galaxyData
    {
        get
        {
            return _galaxyData;
        }
        set
        {
            _galaxyData = value;
        }
    }

    public void OnGalaxyDataReset()
    {
        // If this component's active flag is false, the whole reset is skipped and the pools keep
        // their old state.
        if (active)
        {
            // Clearing every node first keeps leftovers hidden when the galaxy changes size.
            // Example: going from 64 stars to 32 leaves nodes 32 to 63 hidden.
            for (int i = 0; i < starPool.Count; i++)
            {
                if (starPool[i].active)
                {
                    starPool[i].pointRenderer.gameObject.SetActive(value: false);
                    starPool[i].active = false;
                }
            }
            // Star index j is its position in galaxyData.stars, so a 32-star galaxy activates
            // indices 0 to 31.
            for (int j = 0; j < galaxyData.stars.Length; j++)
            {
                SetStarActive(j, active: true);
            }
            // Connection lines are only hidden here; none are shown again by this method.
            for (int k = 0; k < connPool.Count; k++)
            {
                if (connPool[k].active)
                {
                    connPool[k].lineRenderer.gameObject.SetActive(value: false);
                    connPool[k].active = false;
                }
            }
        }
    }
}
