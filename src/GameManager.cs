/*
 * Switches between the title and stage pages, resetting timeScale to 1 each time and running the
 * auto saver only during a game; Quit saves before exiting.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public StagePage stagePage;
	public StatusPage statusPage;
	private FileManager fileManager;

	private void Awake()
	{
		fileManager = FileManager.GetInstance();
	}

	void Start()
	 { // 초기화
		TitlePage();
	}

	//게임 시작
	public void GameStart(GameOption option)
	{
		Time.timeScale = 1;

		statusPage.Float(false);
		stagePage.SetGameOption(option);
		stagePage.Float(true);
		fileManager.StartAutoSaver(true);
	}

	// 타이틀 페이지로 이동
	public void TitlePage()
	{
		Time.timeScale = 1;

		stagePage.Float(false);
		statusPage.Float(true);
		fileManager.StartAutoSaver(false);
	}
	public void Quit()
	{
		fileManager.Save();
		Application.Quit();
	}

}
