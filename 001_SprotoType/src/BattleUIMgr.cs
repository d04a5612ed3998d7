/*
 * Owns the battle overlay objects tied to each role GameObject: chat bubbles, slice chat images,
 * target-selection frames, status icons and a death icon. Each kind is kept in its own dictionary
 * keyed by the role, created on first request and reused afterwards, so callers such as
 * BattleSelectEffectMgr can update the same object every frame. Status and death icons are cloned
 * from BattleJinglingManager templates and placed by the position setters. ClearAll destroys every
 * tracked object and empties the dictionaries, so later requests start fresh.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Data;
using TMPro;

public class BattleUIMgr : SingletonMono<BattleUIMgr>
{

	/// <summary>
	/// Chat bubble per role, cloned from m_chat.
	/// </summary>
	Dictionary<GameObject, GameObject> m_chatList = new Dictionary<GameObject, GameObject>();
	/// <summary>
	/// Slice chat image per role, cloned from m_image.
	/// </summary>
	Dictionary<GameObject, GameObject> m_sliceChat = new Dictionary<GameObject, GameObject>();
	/// <summary>
	/// Selection frame per role, cloned from m_image. It is moved off-screen when hidden rather
	/// than destroyed.
	/// </summary>
	Dictionary<GameObject, GameObject> m_selectEffect = new Dictionary<GameObject, GameObject>();
	/// <summary>
	/// Every status icon added for a role, in the order added. Positioning stacks them in that
	/// order.
	/// </summary>
	Dictionary<GameObject, List<GameObject>> m_saveStatusGoList = new Dictionary<GameObject, List<GameObject>>();
    Dictionary<GameObject, GameObject> m_saveDieGoList = new Dictionary<GameObject, GameObject>();


    public TextMeshProUGUI m_txt;
	public Image m_image;
	public Canvas m_Canvas;
	public Text m_oldTxt;
	public GameObject m_chat;
    /// <summary>
    /// Status ids whose icon scale replaces the default 0.4. For example, status 20 gets scale 1.
    /// </summary>
    static Dictionary<int, float> m_statusSizeHandle = new Dictionary<int, float>
    {
        { 60, 50f },
        { 20,1}
    };
    /// <summary>
    /// Keyed by icon name, which is the status id as a string. These icons sit at the role's own
    /// position plus this y offset instead of joining the stack, so icon "60" goes to role y - 0.2.
    /// </summary>
    static Dictionary<string, float> m_statusLowPos = new Dictionary<string, float>
    {
        { "60", -0.2f },
    };

    public override void Init()
	{
		base.Init();
		// A high sorting order puts this canvas above canvases with lower orders.
		m_Canvas.sortingOrder = 32760;
	}
	public override void UnInit() { base.UnInit(); }
	public GameObject GetJinglingObj(string name)
	{

		return null;
	}
	/// <summary>
	/// Destroys every tracked object and empties each dictionary, so later getters create fresh
	/// objects.
	/// </summary>
	public void ClearAll()
	{
		foreach (var _go in m_sliceChat)
		{
			if (_go.Value != null)
				GameObject.Destroy(_go.Value);
		}
		m_sliceChat.Clear();
		foreach (var _go in m_selectEffect)
		{
			if (_go.Value != null)
				GameObject.Destroy(_go.Value);
		}
		m_selectEffect.Clear();
		foreach (var _go in m_chatList)
		{
			if (_go.Value != null)
			{
				GameObject.Destroy(_go.Value);
			}
		}
		m_chatList.Clear();
        ClearAllStatusGo();
    }
	public void ClearAllStatusGo()
	{
		foreach (var _goList in m_saveStatusGoList)
		{
			if (_goList.Value != null)
			{
				for (int i = 0; i < _goList.Value.Count; i++)
				{
					if (_goList.Value[i] != null)
						GameObject.Destroy(_goList.Value[i]);
				}
				_goList.Value.Clear();
			}
		}
		m_saveStatusGoList.Clear();

        foreach (var _goList in m_saveDieGoList)
        {
            if (_goList.Value != null)
            {
                GameObject.Destroy(_goList.Value);
            }
        }
        m_saveDieGoList.Clear();
    }

	/// <summary>
	/// Destroys the role's icons but keeps its key, now holding an empty list.
	/// </summary>
	public void ClearOneStatusGo(GameObject roleGo)
	{
		if(m_saveStatusGoList.ContainsKey(roleGo))
		{
			for(int i = 0; i < m_saveStatusGoList[roleGo].Count; i++)
			{
				if(m_saveStatusGoList[roleGo] != null)
					GameObject.Destroy (m_saveStatusGoList[roleGo][i]);
			}
			m_saveStatusGoList[roleGo].Clear();
		}
	}

    public void ClearOneDieGo(GameObject roleGo)
    {
        if (m_saveDieGoList.ContainsKey(roleGo))
        {
            if (m_saveDieGoList[roleGo] != null)
            {
                GameObject.Destroy(m_saveDieGoList[roleGo]);
            }
            // Removing the key lets SetRoleBattleDie create a new icon for this role later.
            m_saveDieGoList.Remove(roleGo);
        }
    }

    /// <summary>
    /// Nothing is created if there is no template for the status. Calls are not deduplicated, so
    /// the same status passed twice gives two icons.
    /// </summary>
    public void SetRoleBattleStatus(GameObject roleGo, int status, GameObject battleUIGo, BattleSide battleSide)
	{
		GameObject _jingLingGo = SingletonTemplate<BattleJinglingManager>.Instance.GetBattleJingling(status);
		if (_jingLingGo != null)
		{
			GameObject _GO = GameObject.Instantiate(_jingLingGo);
			_GO.SetActive(true);
			GameObjectEx.SetParent(_GO, battleUIGo.transform);
			_GO.transform.localScale = new Vector3(0.4f, 0.4f, 1f);
			GameObjectEx.SetLayer(_GO, EUnityLayer.Role, true);
			// The name carries the status id, so m_statusLowPos can be looked up by name later.
			_GO.name = status.ToString();

			// Up-side (left-hand) icons are mirrored; SetRoleBattleSStatusPosByVect reads this 180 rotation
			// to shift them right.
			if (battleSide == BattleSide.SIDE_UP)
			{
				_GO.transform.rotation = Quaternion.Euler(0,180f,0);
			}
			else
			{
				_GO.transform.rotation = Quaternion.Euler(0,0f,0);
			}
            if (m_statusSizeHandle.ContainsKey(status))
            {
                _GO.transform.localScale = new Vector3(m_statusSizeHandle[status], m_statusSizeHandle[status], 1f);
            }
            if (!m_saveStatusGoList.ContainsKey(roleGo))
			{
				m_saveStatusGoList[roleGo] = new List<GameObject>();
			}
			m_saveStatusGoList[roleGo].Add(_GO);
		}
	}
    public void SetRoleBattleDie(GameObject roleGo, GameObject battleUIGo)
    {
        // At most one death icon per role. If no template is found, nothing is stored and a later
        // call tries again.
        if (m_saveDieGoList.ContainsKey(roleGo))
        {
            return;
        }
        // Fallback icon id used when the BattleDieIcon config is missing or its EAssetsType is not
        // positive.
        var _skullSkullStatus = 300;

        Data.UiManagerDefine _data = Common.m_Configs.GetUiManagerByID("BattleDieIcon");
        if (_data != null && _data.EAssetsType > 0)
        {
            _skullSkullStatus = _data.EAssetsType;
        }
        GameObject _jingLingGo = SingletonTemplate<BattleJinglingManager>.Instance.GetBattleJingling(_skullSkullStatus);
        if (_jingLingGo != null)
        {
            GameObject _GO = GameObject.Instantiate(_jingLingGo);
            _GO.SetActive(true);
            GameObjectEx.SetParent(_GO, battleUIGo.transform);
            _GO.transform.localScale = new Vector3(1f, 1f, 1f);
            m_saveDieGoList[roleGo] = _GO;
        }
    }

    public void SetRoleBattleDiePos(GameObject roleGo, Vector2 Vector2)
    {
        if (m_saveDieGoList.ContainsKey(roleGo))
        {
            if (m_saveDieGoList[roleGo] != null)
            {
                m_saveDieGoList[roleGo].transform.position = Vector2;
            }
        }
    }

    public void SetRoleBattleSStatusPosByVect(GameObject roleGo, Vector2 _Vector2)
	{
		if (m_saveStatusGoList.ContainsKey(roleGo))
		{
			// Gap steps down 0.2 for each stacked icon, and offsetX grows 0.2 for each mirrored
			// icon without being reset. So two mirrored stacked icons at (x, y) land at (x+0.2, y)
			// and (x+0.4, y-0.2).
			var Gap = 0f;
            var offsetX = 0f;
            for (int i = 0; i < m_saveStatusGoList[roleGo].Count; i++)
			{
				if (m_saveStatusGoList[roleGo][i].transform.rotation.eulerAngles.y == 180)
				{
					offsetX += 0.2f;
				}
                if (!m_statusLowPos.ContainsKey(m_saveStatusGoList[roleGo][i].name))
                {
                    m_saveStatusGoList[roleGo][i].transform.position = new Vector2(_Vector2.x + offsetX, _Vector2.y + Gap);
                    Gap -= 0.2f;
                }
                else
                {
                    // Low-position icons ignore _Vector2 and do not advance Gap.
                    m_saveStatusGoList[roleGo][i].transform.position = new Vector2(roleGo.transform.position.x, roleGo.transform.position.y + m_statusLowPos[m_saveStatusGoList[roleGo][i].name]);
                }
			}
		}
	}

	public void SetBattleUICanvas(bool flg)
	{
		GameObjectEx.SetActiveEx(m_Canvas, flg);
	}


	public GameObject getGo(string name, GameObject roleGo)
	{
		GameObject _go = null;

        // Only "chat" is handled, and any other name returns null. An existing image is returned
        // without being reparented.
        if (name == "chat")
		{
			if (m_sliceChat.ContainsKey(roleGo))
			{
				return m_sliceChat[roleGo];
			}
			_go = GameObject.Instantiate(m_image.gameObject);
			m_sliceChat[roleGo] = _go;
		}

		return _go;
	}

	//character trigger dialog event
	public Image getSliceChatImageInBattle(GameObject roleGo)
	{
		// Reuses or creates the role's image, then parents, shows and rescales it on every call.
		GameObject _go = getGo("chat", roleGo);
		m_sliceChat[roleGo] = _go;
		RoleBattleEvent _re = roleGo.GetComponent<RoleBattleEvent>();
		GameObjectEx.SetParent(_go, this.transform);
		_go.SetActive(true);
		_go.transform.localScale = new Vector3(1f, 1f, 1f);
		return _go.GetComponent<Image>();
	}
	//回收SliceChatImg
	public void recycleSliceChatImage(GameObject roleGo, Image _Image)
	{

		// Destroys the role's tracked image and removes its key, so the next request clones a new
		// one.
		if (m_sliceChat.ContainsKey(roleGo))
		{
			GameObject.Destroy(m_sliceChat[roleGo]);
			m_sliceChat.Remove(roleGo);
		}

	}
	//character trigger effect event
	public GameObject getBattleSelectEffectGo(GameObject tGo)
	{
		// Created once per role with a sliced sprite. Later calls return the same object, so its
		// position and size are updated in place.
		if (m_selectEffect.ContainsKey(tGo))
		{
			return m_selectEffect[tGo];
		}
		GameObject _go = GameObject.Instantiate(m_image.gameObject);
		m_selectEffect[tGo] = _go;
		RoleBattleEvent _re = tGo.GetComponent<RoleBattleEvent>();
		GameObjectEx.SetParent(_go, this.transform);
		_go.SetActive(true);
		_go.transform.localScale = new Vector3(1f, 1f, 1f);
		Image _img = _go.GetComponent<Image>();
		_img.type = Image.Type.Sliced;
		_img.sprite=SingletonTemplate<AssetsBundleManager>.Instance.LoadBattleInImagedAsset("img_lvsekuang");
		return _go;
	}
	//隐藏战斗目标选择图片
	public void hideBattleSelectEffect(GameObject tGo)
	{
		if (m_selectEffect.ContainsKey(tGo) && m_selectEffect[tGo] != null)
		{
			// Moving the frame far away keeps it for reuse by getBattleSelectEffectGo instead of
			// destroying it.
			m_selectEffect[tGo].transform.position = new Vector2(9999f, 9999f);
		}
	}
	//设置战斗目标选择图片
	public void setBattleSelectEffectPos(GameObject imageGo, Vector2 pos)
	{
		if (imageGo != null) {
			imageGo.transform.position = pos;
		}
	}
	public void setBattleSelectEffectSize(GameObject imageGo, Vector2 _Vector2,long img)
	{
		if (imageGo != null) {
            RectTransform _rt = imageGo.GetComponent<RectTransform>();
            // Collider bounds are scaled by 100 and padded by 20, so bounds of 1.2 by 2.0 give 140
            // by 220.
            _rt.sizeDelta = new Vector2(_Vector2.x * 100f + 20f, _Vector2.y * 100f + 20f);
            BattleSelectSizeDefine _data = Common.m_Configs.GetBattleSelectSizeByID(img);
            if (_data != null)
            {
                // A config entry for the role's image id with positive x and y replaces the bounds
                // size, still padded by 20.
                if (_data.size != null && _data.size.x > 0 && _data.size.y > 0)
                {
                    _rt.sizeDelta = new Vector2(_data.size.x + 20f, _data.size.y + 20f);
                    return;
                }
            }
        }
    }

    public GameObject initBattleChat(GameObject roleGo,string txt)
	{
		GameObject _charGo;
		// An existing bubble is reused and shown again. Otherwise a clone of m_chat is registered
		// for the role.
		if (m_chatList.ContainsKey(roleGo))
		{
			m_chatList[roleGo].gameObject.SetActive(true);
			_charGo = m_chatList[roleGo];
		}
		else
		{
			_charGo = GameObject.Instantiate(m_chat.gameObject);
			m_chatList[roleGo] = _charGo;
		}
		var _txt = _charGo.GetComponentInChildren<TextMeshProUGUI>();
		_txt.text = txt;
		// Rebuilds the layout now, so the bubble's size matches the new text before it is shown
		// and returned.
		LayoutRebuilder.ForceRebuildLayoutImmediate(_charGo.transform.rectTransform());
		GameObjectEx.SetParent(_charGo, this.transform);
		_charGo.SetActive(true);
		_charGo.transform.localScale = new Vector3(1f, 1f, 1f);
		return _charGo;
	}

	public void clearBattleChat(GameObject roleGo, GameObject chatGo)
	{
		// Destroys the passed bubble and drops the role's entry, so the next initBattleChat clones
		// a new one.
		if (chatGo != null)
			GameObject.Destroy(chatGo);
		if (m_chatList.ContainsKey(roleGo))
		{
			m_chatList.Remove(roleGo);
		}
	}

}
