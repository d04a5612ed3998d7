using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MenuButton : MonoBehaviour
{
public List<string> contents;

	public Button btnPrefab;

	public Button showBtn;

	public Transform layout;
    private void Awake()
    {
        if(contents != null && contents.Count > 0) {
			Init(contents);
		}


		showBtn.onClick.AddListener(OnClickShowBtn);
    }

	private List<Button> btns = new List<Button>();
	private bool isShow;
	public Image imgArrow;

	public void Init(List<string> _contents) {
		this.contents = _contents;
		foreach(var temp in btns) {
			GameObject.DestroyImmediate(temp.gameObject);
		}
		btns.Clear();

		int index = 0;

		foreach(var content in contents) {
			var temp = GameObject.Instantiate(btnPrefab,layout);
			temp.SetActiveEx(true);
			int tempi = index;
			temp.onClick.AddListener(()=> {
				onClickButton?.Invoke(tempi);
			});

			temp.GetComponentInChildren<TextMeshProUGUI>().text = content;
			temp.SetActiveEx(isShow);

			btns.Add(temp);

			index++;
		}
	}

	void OnClickShowBtn() {
		isShow = !isShow;
		foreach(var temp in btns) {
			temp.SetActiveEx(isShow);
		}
		float y = isShow ? 180:0;
		imgArrow.transform.localRotation = Quaternion.Euler(new Vector3(0,0,y));
	}

	public UnityEngine.Events.UnityAction<int> onClickButton;
}
