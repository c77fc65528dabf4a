using UnityEngine.UI;

/// <summary>
/// A button of the scene: a click on the Button of its object calls OnClick.
/// </summary>
public abstract class SingletonButton<T> : Singleton<T> where T : SingletonButton<T>
{
	protected override void Awake()
	{
		base.Awake();

		GetComponent<Button>().onClick.AddListener(OnClick);
	}

	protected abstract void OnClick();

	public void Show() { gameObject.SetActive(true); }

	public void Hide() { gameObject.SetActive(false); }
}
