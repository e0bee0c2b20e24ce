/*
 * Drives a native Android web view through static Java calls: it is created once at screen size on
 * the first Show, then shown or hidden on request, reloaded on a timer while shown, and deleted
 * when the app quits.
 */
using UnityEngine;

public class nendWebView : MonoBehaviour
{
	/// <summary>
	/// Seconds between automatic reloads while the view is shown.
	/// </summary>
	public float reloadSec = 30;

	private float time;

	private bool alreadyInit = false;
	private bool isShow = false;

	void Start()
	{
		time = 0;

	}

	void Update ()
	{
		//表示中のみ処理
		if(isShow)
		{
			time += Time.deltaTime;
			// With reloadSec at 30 and 60 frames per second, time passes 30 after about 1800
			// frames; it then resets to 0, dropping any overshoot, and the view reloads.
			if(time > reloadSec)
			{
				time = 0;
				Reload();
			}
		}

	}

	void Show()
	{
		isShow = true;

		//初回時のみ初期化
		if(alreadyInit == false)
		{
			alreadyInit = true;
			AndroidJavaClass javaClass = new AndroidJavaClass("net.prirobex.nendwebview.nendwebview");
			javaClass.CallStatic("create",Screen.width,Screen.height);
			javaClass.Dispose();
		}
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("net.prirobex.nendwebview.nendwebview");
		androidJavaClass.CallStatic("show");
		androidJavaClass.Dispose();
		return;
	}
	void Hide()
	{
		isShow = false;
		AndroidJavaClass javaClass = new AndroidJavaClass("net.prirobex.nendwebview.nendwebview");
		javaClass.CallStatic("hide");
		javaClass.Dispose();
		return;
	}

	void Reload()
	{
		AndroidJavaClass javaClass = new AndroidJavaClass("net.prirobex.nendwebview.nendwebview");
		javaClass.CallStatic("reload");
		javaClass.Dispose();
		return;
		
	}

	void OnApplicationQuit() {
		AndroidJavaClass javaClass = new AndroidJavaClass("net.prirobex.nendwebview.nendwebview");
		javaClass.CallStatic("delete");
		javaClass.Dispose();
		return;
	}
}
