// Stand-in for the EZ GUI menu kit: panels brought in by a panel manager, text labels and
// buttons. Plain: a panel manager shows one child panel at a time; nothing is drawn.
using UnityEngine;

public struct POINTER_INFO
{
	public enum INPUT_EVENT { NO_CHANGE, PRESS, RELEASE, TAP }
}

public class SpriteText : MonoBehaviour
{
	public string Text = "";
}

public class UIButton : MonoBehaviour
{
	public POINTER_INFO.INPUT_EVENT whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
}

// A button that brings in its panel when pressed.
public class UIBtnChangePanel : MonoBehaviour
{
	public POINTER_INFO.INPUT_EVENT whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
	public UIPanelManager panelManager;
	public string panel;

	void BringIn() { panelManager.BringIn(panel); }
}

public class UIPanel : MonoBehaviour
{
	public int index;
}

// Holds UIPanel children; the one brought in is current and active, the others inactive.
public class UIPanelManager : MonoBehaviour
{
	public UIPanel CurrentPanel { get; private set; }

	UIPanel[] Panels {
		get {
			System.Collections.Generic.List<UIPanel> panels = new System.Collections.Generic.List<UIPanel>();
			foreach (Transform child in transform.children)
				if (child.GetComponent<UIPanel>()) panels.Add(child.GetComponent<UIPanel>());
			return panels.ToArray();
		}
	}

	void Show(UIPanel panel) {
		if (!panel) return;
		foreach (UIPanel p in Panels) p.gameObject.active = p == panel;
		CurrentPanel = panel;
	}

	public void BringIn(string panelName) {
		foreach (UIPanel p in Panels)
			if (p.name == panelName) Show(p);
	}

	public void BringIn(int panelIndex) {
		foreach (UIPanel p in Panels)
			if (p.index == panelIndex) Show(p);
	}

	// The next higher, or lower, index; none past the ends.
	public void MoveForward() { Step(1); }
	public void MoveBack() { Step(-1); }

	void Step(int direction) {
		UIPanel next = null;
		foreach (UIPanel p in Panels)
			if ((p.index - CurrentPanel.index) * direction > 0 && (!next || (p.index - next.index) * direction < 0)) next = p;
		Show(next);
	}
}
