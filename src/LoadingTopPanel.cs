/*
 * Counts up time while the panel is active and, once it exceeds Common.LoadingWaitingTime, runs
 * closeCallback once and hides the panel; disabling resets both timer and callback.
 */
using UnityEngine;

public class LoadingTopPanel : MonoBehaviour
{
	private float showLoadingTimer = 0;
	public System.Action closeCallback;
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{

	}

	void FixedUpdate()
	{
		if (gameObject.activeInHierarchy)
		{
			showLoadingTimer += Time.deltaTime;
			if (showLoadingTimer > Common.LoadingWaitingTime)
			{
				if (closeCallback != null)
				{
					closeCallback();
					closeCallback = null;
				}
				gameObject.SetActive(false);
				showLoadingTimer = 0;
			}
		}
	}

	void OnDisable()
	{
		showLoadingTimer = 0;
		closeCallback = null;
	}
}
