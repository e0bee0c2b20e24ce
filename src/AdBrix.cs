/*
 * Drives the analytics plugin's session lifecycle: Awake initializes the plugin and starts the
 * application, Start opens the first session, and each pause or resume ends or reopens a session.
 */
using UnityEngine;


public class AdBrix : MonoBehaviour
{
	//キー設定
	public string iOSAppKey;
	public string iOSHashKey;
	public string AndroidAppKey;
	public string AndroidHashKey;

	/// <summary>
	/// Awake runs before Start, so the plugin is initialized before the first startSession.
	/// </summary>
	void Awake()
	{
		IgaworksUnityAOS.IgaworksUnityPluginAOS.InitPlugin ();
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startApplication ();
	}

	void Start () {
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession ();
	}

	void OnApplicationQuit(){
	}

	void OnApplicationPause(bool pauseStatus)
	{
		if (!pauseStatus) { /// 안드로이드 기기에서 Resume 된 경우
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession (); 
		}
		if (pauseStatus) {
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession(); /// 안드로이드 기기에서 Stop 된 경우
		}
	}

	void Update () {
	}
}
