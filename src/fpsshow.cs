using UnityEngine;

public class fpsshow : MonoBehaviour {
	float timeA;//设置开始计时器
	public int fps = 0;
	public int lastFPS = 0;
	// Use this for initialization
	void Start () {
		timeA = Time.timeSinceLevelLoad;
	}
		
	// Update is called once per frame
	void Update () {
		if (Time.timeSinceLevelLoad - timeA <= 1)//判断是否在1秒内
		{
			fps++;
		}
		else
		{
			// The frame that passes one second lands here uncounted, so add it.
			lastFPS = fps+1 ;//由于上面是判断小于1，最后漏算了，补上
			timeA = Time.timeSinceLevelLoad;//从新计算时间
			fps = 0;

		}
		guiText.text = lastFPS.ToString();
	}
}
