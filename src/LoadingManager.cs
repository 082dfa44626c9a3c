/*
 * Loads LevelName in the background with activation held back, fills loadingImage with the
 * progress and allows activation once progress passes 0.8; Unity holds progress at 0.9 until
 * activation is allowed, so that check is reachable.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingManager : MonoBehaviour
{
	AsyncOperation asyncOper;
	public string LevelName;
	public Image loadingImage;
	float num;
	void Start()
	{
		startLoading ();
	}

	public void startLoading()
	{
		StartCoroutine (load ());
	}

	IEnumerator load()
	{		
		asyncOper = Application.LoadLevelAsync(LevelName);
		asyncOper.allowSceneActivation = false;
		yield return asyncOper;
	}
	public void ActivateScene()
	{
		asyncOper.allowSceneActivation = true;
	}
	// Update is called once per frame
	void Update()
	{
		loadingImage.fillAmount = asyncOper.progress;
		if (asyncOper.progress > .8f) {
			ActivateScene ();
		}
	}
}
