using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

// The game's UI base: a behaviour that its owner drives by hand (create, init, open, update, close, free, destroy)
// instead of through the engine's messages.
public abstract class ManualBehaviour : MonoBehaviour, IBehaviourInit
{
	static readonly Dictionary<Type, ManualBehaviour> singletons = new Dictionary<Type, ManualBehaviour>();

	[NonSerialized]
	public bool created;

	[NonSerialized]
	public bool inited;

	[NonSerialized]
	public bool _active;

	[NonSerialized]
	public int lastUpdateFrame = -1;

	// frames updated since the window opened, this one included
	[NonSerialized]
	public int localLogicFrameCount;

	[NonSerialized]
	public Transform trans;

	[NonSerialized]
	public RectTransform rectTrans;

	// the running game's data
	public static GameData d_gameData
	{
		get
		{
			return GameMain.data;
		}
	}

	// the camera that draws the UI canvas (the scene sets it)
	public static Camera canvasCamera;

	public static int screenWidth
	{
		get
		{
			return Screen.width;
		}
	}

	public static int screenHeight
	{
		get
		{
			return Screen.height;
		}
	}

	// screen pixels to a unit of the UI canvas that this window is on
	public float stabilizedScale
	{
		get
		{
			return Screen.height / ((RectTransform)transform.root).rect.height;
		}
	}

	public bool active
	{
		get
		{
			return _active;
		}
	}

	public static EventSystem eventSystem
	{
		get
		{
			return EventSystem.current;
		}
	}

	// the created instance of a window type, for its static entry points (Popup, Close, isOpened)
	public static bool TryGetSingleton<T>(out T instance) where T : ManualBehaviour
	{
		instance = singletons.TryGetValue(typeof(T), out ManualBehaviour mb) && mb != null ? (T)mb : null;
		return instance != null;
	}

	public void _Create()
	{
		if (created)
		{
			return;
		}
		trans = transform;
		rectTrans = transform as RectTransform;
		singletons[GetType()] = this;
		created = true;
		_OnCreate();
	}

	public void _Destroy()
	{
		if (!created)
		{
			return;
		}
		_Free();
		_OnDestroy();
		created = false;
		if (singletons.TryGetValue(GetType(), out ManualBehaviour mb) && mb == this)
		{
			singletons.Remove(GetType());
		}
	}

	public bool _Init()
	{
		_Create();
		if (!inited)
		{
			inited = _OnInit();
		}
		return inited;
	}

	public void _Free()
	{
		if (!inited)
		{
			return;
		}
		_Close();
		_OnFree();
		inited = false;
	}

	public void _Open()
	{
		if (_active || !_Init())
		{
			return;
		}
		_active = true;
		localLogicFrameCount = 0;
		gameObject.SetActive(true);
		_OnOpen();
		_RegEvent();
	}

	public void Open()
	{
		_Open();
	}

	public void _Close()
	{
		if (!_active)
		{
			return;
		}
		_active = false;
		_UnregEvent();
		_OnClose();
		gameObject.SetActive(false);
	}

	public void _RegEvent()
	{
		_OnRegEvent();
	}

	public void _UnregEvent()
	{
		_OnUnregEvent();
	}

	public void _Update()
	{
		if (_active)
		{
			lastUpdateFrame = Time.frameCount;
			localLogicFrameCount++;
			_OnUpdate();
		}
	}

	// an owner that updates its parts from its own update: at most once a frame
	public void _UpdateOnce()
	{
		if (lastUpdateFrame != Time.frameCount)
		{
			_Update();
		}
	}

	public void _LateUpdate()
	{
		if (_active)
		{
			_OnLateUpdate();
		}
	}

	// initialised by a UI manager, as a behaviour built in code is
	public void Init(UIManager manager)
	{
		_Init();
	}

	public void UIInit()
	{
		_Init();
	}

	public void UIFree()
	{
		_Free();
	}

	public virtual void _OnCreate()
	{
	}

	public virtual void _OnDestroy()
	{
	}

	public virtual bool _OnInit()
	{
		return true;
	}

	public virtual void _OnFree()
	{
	}

	public virtual void _OnOpen()
	{
	}

	public virtual void _OnClose()
	{
	}

	public virtual void _OnRegEvent()
	{
	}

	public virtual void _OnUnregEvent()
	{
	}

	public virtual void _OnUpdate()
	{
	}

	public virtual void _OnLateUpdate()
	{
	}
}
