/*
 * Defines the property-convert screen's control bindings and its opening parameter: candidate pet
 * ids, the key of the pet being converted, the item index, a function id and the owning role.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using UnityEngine.UI;

public class UIPropertyConvertCtrl : UICtrlBase
{
    public Button btnClose;
	public ReuseLayout reuseLayout;
	public Button btnOk;
	public UIImgHuanPi huanPi;
}

public class UIPropertyConvertScreenParameter : ScreenParameter
{
	public List<long> petId;
	public int petIndex;
	public long ItemIndex;
	public long funcId;
	public Role role;
	public UIPropertyConvertScreenParameter(List<long> _petId,int _petIndex,long ItemIndex,long funcId,Role role)
    {
		petId = _petId;
		petIndex = _petIndex;
		this.ItemIndex = ItemIndex;
		this.funcId = funcId;
		this.role = role;
	}
}
