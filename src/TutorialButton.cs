/*
 * Drives two menu buttons and a tutorial toggle. Start shows buttonB and makes buttonA toggle it.
 * Update polls Game.Instance, subscribes once to isInGame so buttonToHide shows only outside a
 * game, and caches the track each frame. OnButtonClick flips the tutorial state between track,
 * PlayerInfo and its own label.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialButton : MonoBehaviour
{
	private Track track;
	private Game game;

	private bool Initialiseret;
	public int OpenTutorial;
	public Text buttonText;
	public string newButtonText = "";
	public Button buttonToHide;
	[SerializeField] private Button buttonA;
	[SerializeField] private Button buttonB;
	/// <summary>
	/// Starts true to match the ShowButtonB call in Start; the toggle flips it after acting.
	/// </summary>
	private bool isButtonBVisible = true;

	void Start()
	{
		OpenTutorial = 0;
		// 初始化时显示按钮B
		ShowButtonB();
		buttonA.onClick.AddListener(ToggleButtonB);
	}

	private void ToggleButtonB()
	{
		if (!isButtonBVisible)
		{
			ShowButtonB();
		}
		else
		{
			HideButtonB();
		}
		isButtonBVisible = !isButtonBVisible;
	}

	private void ShowButtonB()
	{
		buttonB.gameObject.SetActive(true);
	}

	private void HideButtonB()
	{
		buttonB.gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		buttonA.onClick.RemoveListener(ToggleButtonB);
	}

	public void Awake()
	{

	}

	public void Update()
	{
		game = Game.Instance;

		// Initialiseret makes the subscription happen once, though Update runs each frame until
		// Game exists.
		if (game != null && !Initialiseret)
		{
			game.isInGame.OnChange += isInGame =>
			{
				if (!isInGame)
					this.buttonToHide.gameObject.SetActive(true);
				else
					this.buttonToHide.gameObject.SetActive(false);
			};
			Initialiseret = true;
		}

		if (game != null)
		{
			// OnButtonClick uses this cached track, so a click before Update has found a Game will
			// fail.
			track = this.game.track;
		}
	}

	public void OnButtonClick()
	{
		// 在按钮被点击时执行某些操作
		if (OpenTutorial == 0)
		{

			newButtonText = "开启教程";
			buttonText.text = newButtonText; // 更改按钮文本
			track.IsRunningOnTutorialTrack = false;
			PlayerInfo.Instance.tutorialCompleted = true;
			track.tutorial = false;
			OpenTutorial = 1;

		}
		else
		{

			newButtonText = "关闭教程";
			buttonText.text = newButtonText; // 更改按钮文本
			// Both branches clear IsRunningOnTutorialTrack; only the tutorial flag and completion
			// differ.
			track.IsRunningOnTutorialTrack = false;
			PlayerInfo.Instance.tutorialCompleted = false;
			track.tutorial = true;
			OpenTutorial = 0;


		}

	}
}
