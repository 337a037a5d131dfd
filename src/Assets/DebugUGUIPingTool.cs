/*
 * Holds a UI debug tool's Inspector settings, which are several toggles, a single name filter and
 * a filter array, next to its state: the pinged objects, a ping index and the last mouse position.
 * Unity calls LateUpdate each frame after every Update has run.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DebugUGUIPingTool : MonoBehaviour
{
	public Canvas canvas;
	//过滤掉未激活和active为false的对象
	public bool ignoreDisable;
	//过滤掉sprite为null或连接失败的image对象
	public bool ignoreEmpty;
	//过滤掉透明度为0或颜色为黑色、color.a为0的对象
	public bool ignoreInvisible;
	//为透视到的Image组件添加射线与碰撞器，使image可以接受射线拾取
	public bool testImagePhysics;
	//为透视到的Text组件添加射线与碰撞器，使Text可以接受射线拾取。
	public bool testTextPhysics;
	//过滤满足名字条件的对象
	public string filter;
	public string[] filters;

	public int pingIndex;
	public Vector2 lastMousePos;
	/// <summary>
	/// The list is created when the field is initialized, so it is non-null before any callback
	/// reads it.
	/// </summary>
	public List<GameObject> pingingObjects = new List<GameObject>();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnEnable()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnDisable()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LateUpdate()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DfsSearch(Transform trans)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool SelectedByPointer(RectTransform rectTrans)
	{
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void PingGameObject(GameObject go)
	{
	}
}
