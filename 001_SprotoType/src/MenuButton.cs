/*
 * Builds a collapsible dropdown. Init spawns one btnPrefab copy per string under layout, and each
 * copy reports its list index through onClickButton. The show button toggles all the copies
 * together and flips imgArrow by 180 degrees.
 */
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
		// Re-initialising destroys the previous buttons first, so calling Init twice does not
		// duplicate entries.
		foreach(var btn in btns) {
			GameObject.DestroyImmediate(btn.gameObject);
		}
		btns.Clear();

		int index = 0;

		foreach(var content in contents) {
			var btn = GameObject.Instantiate(btnPrefab,layout);
			btn.SetActiveEx(true);
			// Copies the loop index so each closure keeps its own value instead of the final
			// count.
			int tempi = index;
			btn.onClick.AddListener(()=> {
				onClickButton?.Invoke(tempi);
			});

			btn.GetComponentInChildren<TextMeshProUGUI>().text = content;
			btn.SetActiveEx(isShow);

			btns.Add(btn);

			index++;
		}
	}

	void OnClickShowBtn() {
		isShow = !isShow;
		foreach(var btn in btns) {
			btn.SetActiveEx(isShow);
		}
		float y = isShow ? 180:0;
		imgArrow.transform.localRotation = Quaternion.Euler(new Vector3(0,0,y));
	}

	public UnityEngine.Events.UnityAction<int> onClickButton;
}
