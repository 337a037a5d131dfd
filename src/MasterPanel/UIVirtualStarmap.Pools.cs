using System.Collections.Generic;
using UnityEngine;

public partial class UIVirtualStarmap
{
    public override void _OnCreate()
    {
        // SetStarActive relies on these pools, so it must not run before _OnCreate.
        starPool = new List<StarNode>();
        connPool = new List<ConnNode>();
    }

    // The star node at index (made from the prefabs when the pool runs short) shows or hides its point and name; an
    // active one is set from the galaxy's star at index: the point at the star, coloured by its kind, and its name.
    public void SetStarActive(int index, bool active)
    {
        // Nodes up to index are made even when hiding, so starPool[index] below is always valid.
        while (starPool.Count <= index)
        {
            StarNode node = new StarNode();
            node.pointRenderer = Instantiate(starPointPrefab, mapGroup);
            node.nameText = Instantiate(nameTextPrefab, textGroup);
            starPool.Add(node);
        }
        StarNode starNode = starPool[index];
        if (active)
        {
            // When showing, index must also be valid in the galaxy's stars.
            StarData star = galaxyData.stars[index];
            starNode.starData = star;
            starNode.pointRenderer.transform.localPosition = new Vector3((float)star.uPosition.x, (float)star.uPosition.y, (float)star.uPosition.z);
            // The special kinds take their fixed colours first; every other star is coloured by
            // its temperature on the gradient.
            starNode.pointRenderer.material.color = star.type == EStarType.NeutronStar ? neutronStarColor
                : star.type == EStarType.WhiteDwarf ? whiteDwarfColor
                : star.type == EStarType.BlackHole ? blackholeColor
                : starColors.Evaluate(star.temperature);
            starNode.textContent = star.displayName;
            starNode.nameText.text = starNode.textContent;
        }
        // Hiding keeps the node's old starData and text; only the active flags change.
        starNode.pointRenderer.gameObject.SetActive(active);
        starNode.nameText.gameObject.SetActive(active);
        starNode.active = active;
    }
}
