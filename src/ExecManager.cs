using UnityEngine;

/// <summary>
/// Counts down execTime[index] seconds, then sends "Exec" to the exec object.
/// </summary>
public class ExecManager : MonoBehaviour
{
	public float[] execTime;
	public bool isRepeat;
	private GameObject execObj;
	private int execIndex;
	private float time;
	private bool isExec;
	private bool isFinish;

	// Update is called once per frame
	void Update ()
	{
		if(!isExec)
		{
			return;
		}
		time -= Time.deltaTime;
		if(time <= 0.0f)
		{
			isExec = false;
			isFinish = true;
			execObj.SendMessage("Exec");
			if(isRepeat)
			{
				StartExec(execIndex);
			}
		}
	}

	public void SetExecObject(GameObject setObj)
	{
		execObj = setObj;
	}

	public void StartExec(int index)
	{
		execIndex = index;
		time = execTime[index];
		isExec = true;
		isFinish = false;
	}

	public bool IsFinish()
	{
		return isFinish;
	}
}
