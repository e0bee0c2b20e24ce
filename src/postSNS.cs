/*
 * Captures the screen to a PNG in the persistent data folder and hands that image, with a message
 * and a link, to native Android sharing calls for Twitter, Facebook and LINE. TakeScreenShot picks
 * a fresh timestamped name in imageName and starts the TakeTex coroutine, which writes the file.
 * Tweet, Facebook and LINE all read the same imageName, so the image exists for them only once
 * TakeTex has written it. isRunning blocks a second capture while one is pending.
 */
using UnityEngine;
using System.Collections;

public class postSNS : MonoBehaviour {

	public string imageName;

	private GameManager gameManagerScript;


	private bool isRunning = false;


	public string message = "テスト";

	public string url = "こっちは？";

	// Use this for initialization

	private void Start () {

		gameManagerScript = GameObject.Find ("GameManager").GetComponent<GameManager>();

		// At start, the default url is replaced by the address from the GameManager, which must be
		// present in the scene or this line throws.
		url = gameManagerScript.GetandroidAddress();
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	private void TakeScreenShot()
	{
		if (isRunning)
		{
			return;
		}

		Debug.Log("SetPostRender");

		isRunning = true;

		// A millisecond timestamp gives each capture its own file name.
		imageName = System.DateTime.Now.ToString ("yyyyMMddhhmmssfff") + ".png";


		DirectoryUtils.SafeCreateDirectory(Application.persistentDataPath);

		DirectoryUtils.DeleteDirectoryFiles(Application.persistentDataPath, imageName);





		StartCoroutine(TakeTex());

	}


	private IEnumerator TakeTex()
	{
		var tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);

		// Pixels are read only after the frame has finished rendering, so the capture holds the
		// complete frame.
		yield return new WaitForEndOfFrame();

		tex.ReadPixels(new Rect(0, 0, Screen.width , Screen.height ) ,  0 ,  0);

		tex.Apply();

		var bytes = tex.EncodeToPNG();

		// The texture is freed once it is encoded, because only the byte array gets written.
		Destroy(tex);

		System.IO.File.WriteAllBytes(Application.persistentDataPath + "/" + imageName , bytes);

		yield return new WaitForEndOfFrame();

		isRunning = false;

	}


	/// <summary>
	/// Another way to capture: Unity saves a screenshot under imageName, and the coroutine waits
	/// frame by frame until the file exists at capturePath.
	/// </summary>
	private IEnumerator Take()
	{
		// WaitForEndofFrameを使ってCameraレンダリング後に撮影
		yield return new WaitForEndOfFrame();

		// ファイルのパスを生成
		string captureDirectory = Application.persistentDataPath;
		string captureFileName = imageName;
		string capturePath = System.IO.Path.Combine(captureDirectory, captureFileName);

		Debug.Log("SS Name : " + capturePath);


		DirectoryUtils.SafeCreateDirectory(Application.persistentDataPath);

		DirectoryUtils.DeleteDirectoryFiles(Application.persistentDataPath, imageName);





		if (System.IO.File.Exists(capturePath)){
			Debug.Log("SS ファイルが存在してる！");
		}




		// 写真を撮る
		Application.CaptureScreenshot(imageName);

		// ファイルが保存されるまで待つ
		do
		{
			Debug.Log("SS Loop");
			yield return new WaitForEndOfFrame();
		}
		while(!System.IO.File.Exists(capturePath));

		Debug.Log("SS LoopEnd");

		yield return new WaitForEndOfFrame();


		isRunning = false;
	}


	void Tweet()
	{

		string imageFullPath = Application.persistentDataPath + "/" + imageName;


		AndroidJavaClass javaClass = new AndroidJavaClass("net.prirobex.postsns.postsns");
		javaClass.CallStatic("execTweetWithImage", message, url , imageFullPath);
		javaClass.Dispose();
		
		return;
	}
	
	void Facebook()
	{

		string imageFullPath = Application.persistentDataPath + "/" + imageName;


		// This local empty url shadows the field, so Facebook gets no link.
		string url = string.Empty;
		AndroidJavaClass javaClass = new AndroidJavaClass("net.prirobex.postsns.postsns");
		javaClass.CallStatic("execFacebookWithImage", message, url , imageFullPath);
		javaClass.Dispose();
		
		return;
	}
	void LINE()
	{

		string imageFullPath = Application.persistentDataPath + "/" + imageName;

		AndroidJavaClass javaClass = new AndroidJavaClass("net.prirobex.postsns.postsns");
		javaClass.CallStatic("execLineWithImage", message , url , imageFullPath);
		javaClass.Dispose();
		
		return;
	}

	void ExecURL(string url)
	{
		AndroidJavaClass javaClass = new AndroidJavaClass("net.prirobex.postsns.postsns");
		javaClass.CallStatic("execByURL" , url );
		javaClass.Dispose();
		
		return;
	}
}
